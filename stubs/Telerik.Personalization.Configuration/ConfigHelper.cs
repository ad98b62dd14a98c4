// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Personalization.Configuration
{
    /// <summary>Gives the host's personalization settings.</summary>
    public static class ConfigHelper
    {
        /// <summary>Gets the personalization settings.</summary>
        public static PersonalizationSettings Handler
        {
            get { return new PersonalizationSettings(); }
        }
    }
}
