using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Telerik.News.Tests
{
    /// <summary>
    /// Job 11: search indexing through the example site's Search.aspx, which plays the host's search admin.
    /// </summary>
    public class SearchTests
    {
        /// <summary>Saves the settings with the given news page, then indexes.</summary>
        private static Answer SaveAndIndex(string newsPage)
        {
            Answer form = Site.Instance.Get("Search.aspx", string.Empty, "admin");
            Answer saved = Site.Instance.Get("Search.aspx", string.Empty, "admin", form.Body,
                BackOfficeTests.Field(form.Body, "singleNewsUrl"), newsPage, "SaveButton", "Save");
            return Site.Instance.Get("Search.aspx", string.Empty, "admin", saved.Body, "IndexButton", "Index");
        }

        [Fact]
        public void NewsItemsAreIndexedOnTheNewsPageWithoutItsExtension()
        {
            string title = "Indexed " + Guid.NewGuid().ToString("N");
            BackOfficeTests.Create(title, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));

            Answer indexed = SaveAndIndex("~/Default.aspx");
            Assert.Contains("News page: ~/Default.aspx", indexed.Body);
            Assert.Matches(Regex.Escape(title) + @": ~/Default\?NewsItem=[0-9a-f-]{36}&amp;NewsProv=News<", indexed.Body);
        }

        [Fact]
        public void MissingNewsPageIsRefused()
        {
            Answer indexed = SaveAndIndex(string.Empty);
            Assert.Contains("News page: Not set", indexed.Body);
            Assert.Contains("Error: ", indexed.Body);
            Assert.DoesNotContain("NewsItem=", indexed.Body);
        }
    }
}
