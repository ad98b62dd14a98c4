// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Rss
{
    /// <summary>An RSS channel provider a module offers, with its settings and view controls, by type name.</summary>
    public class RssProviderInfo
    {
        /// <summary>Initializes the description.</summary>
        public RssProviderInfo(string name, string providerTypeName, Dictionary<string, string> settings, string settingsControlTypeName, string viewControlTypeName)
        {
            this.Name = name;
            this.ProviderTypeName = providerTypeName;
            this.SettingsControlTypeName = settingsControlTypeName;
            this.ViewControlTypeName = viewControlTypeName;
        }

        /// <summary>Gets the display name.</summary>
        public string Name { get; private set; }

        /// <summary>Gets the provider's type name.</summary>
        public string ProviderTypeName { get; private set; }

        /// <summary>Gets the settings control's type name.</summary>
        public string SettingsControlTypeName { get; private set; }

        /// <summary>Gets the view control's type name.</summary>
        public string ViewControlTypeName { get; private set; }
    }
}
