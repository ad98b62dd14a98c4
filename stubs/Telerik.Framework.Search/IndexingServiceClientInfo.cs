// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Framework.Search
{
    /// <summary>Describes a client of the search indexing service.</summary>
    public class IndexingServiceClientInfo : IServiceClientInfo
    {
        /// <summary>Initializes a new instance of the <see cref="IndexingServiceClientInfo"/> class.</summary>
        public IndexingServiceClientInfo(string name, Type providerType, string settingsControlTypeName, string viewControlTypeName, string settingKey)
        {
            this.Name = name;
            this.ProviderType = providerType;
            this.SettingsControlTypeName = settingsControlTypeName;
            this.ViewControlTypeName = viewControlTypeName;
            this.SettingKey = settingKey;
        }

        /// <summary>Gets the name of the client.</summary>
        public string Name { get; private set; }

        /// <summary>Gets the type of the index provider.</summary>
        public Type ProviderType { get; private set; }

        /// <summary>Gets the type name of the settings control.</summary>
        public string SettingsControlTypeName { get; private set; }

        /// <summary>Gets the type name of the view control.</summary>
        public string ViewControlTypeName { get; private set; }

        /// <summary>Gets the key the client's settings are saved under.</summary>
        public string SettingKey { get; private set; }
    }
}
