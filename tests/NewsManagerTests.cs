/*
 * Checks how NewsManager picks its provider and that an unknown name throws; the personal value is
 * reset to empty at the end of the first test even on failure.
 */
using System.Collections.Generic;
using Telerik.Personalization;
using Xunit;

namespace Telerik.News.Tests
{
    /// <summary>
    /// The provider choice of <see cref="NewsManager"/>: the argument, then the "defaultProvider"
    /// personal value of the News module, then the configured default.
    /// </summary>
    public class NewsManagerTests
    {
        [Fact]
        public void ProviderComesFromArgumentThenPersonalValueThenConfiguredDefault()
        {
            PersonalizationManager personal = PersonalizationManager.DefaultInstance;
            try
            {
                personal.SaveModuleValue<string>("defaultProvider", "News", "Corporate_News");
                // A given name wins over the personal value.
                Assert.Equal("News", new NewsManager("News").SettingsElement.ProviderName);
                // Null falls to the personal value.
                Assert.Equal("Corporate_News", new NewsManager(null).SettingsElement.ProviderName);

                personal.SaveModuleValue<string>("defaultProvider", "News", string.Empty);
                // Empty argument and empty personal value fall to the configured default, News.
                Assert.Equal("News", new NewsManager(string.Empty).SettingsElement.ProviderName);
            }
            finally
            {
                personal.SaveModuleValue<string>("defaultProvider", "News", string.Empty);
            }
        }

        [Fact]
        public void UnknownProviderThrows()
        {
            Assert.Throws<KeyNotFoundException>(() => new NewsManager("Missing"));
        }
    }
}
