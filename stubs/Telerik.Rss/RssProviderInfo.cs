// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Rss
{
    /// <summary>
    /// Describes an RSS channel provider a module offers: the provider type and its settings and view controls, by type name.
    /// </summary>
    public class RssProviderInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RssProviderInfo"/> class.
        /// </summary>
        /// <param name="name">The display name of the provider.</param>
        /// <param name="providerTypeName">The assembly-qualified type name of the provider.</param>
        /// <param name="settings">The initial settings of the provider.</param>
        /// <param name="settingsControlTypeName">The assembly-qualified type name of the settings control (<see cref="IRssSettingsControl"/>).</param>
        /// <param name="viewControlTypeName">The assembly-qualified type name of the view control.</param>
        public RssProviderInfo(string name, string providerTypeName, Dictionary<string, string> settings, string settingsControlTypeName, string viewControlTypeName)
        {
            this.Name = name;
            this.ProviderTypeName = providerTypeName;
            this.Settings = settings;
            this.SettingsControlTypeName = settingsControlTypeName;
            this.ViewControlTypeName = viewControlTypeName;
        }

        /// <summary>
        /// Gets the display name of the provider.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the assembly-qualified type name of the provider.
        /// </summary>
        public string ProviderTypeName { get; private set; }

        /// <summary>
        /// Gets the initial settings of the provider.
        /// </summary>
        public Dictionary<string, string> Settings { get; private set; }

        /// <summary>
        /// Gets the assembly-qualified type name of the settings control.
        /// </summary>
        public string SettingsControlTypeName { get; private set; }

        /// <summary>
        /// Gets the assembly-qualified type name of the view control.
        /// </summary>
        public string ViewControlTypeName { get; private set; }
    }
}
