// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Framework.Search
{
    /// <summary>Describes a client of the search indexing service.</summary>
    public interface IServiceClientInfo
    {
        /// <summary>Gets the name of the client.</summary>
        string Name { get; }

        /// <summary>Gets the type of the index provider.</summary>
        Type ProviderType { get; }

        /// <summary>Gets the type name of the settings control.</summary>
        string SettingsControlTypeName { get; }

        /// <summary>Gets the type name of the view control.</summary>
        string ViewControlTypeName { get; }

        /// <summary>Gets the key the client's settings are saved under.</summary>
        string SettingKey { get; }
    }
}
