// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Personalization.Configuration
{
    /// <summary>
    /// Gives access to the host's personalization settings.
    /// </summary>
    public static class ConfigHelper
    {
        private static readonly PersonalizationSettings handler = new PersonalizationSettings();

        /// <summary>
        /// Gets the personalization settings.
        /// </summary>
        public static PersonalizationSettings Handler
        {
            get { return ConfigHelper.handler; }
        }
    }
}
