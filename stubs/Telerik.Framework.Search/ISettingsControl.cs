// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Framework.Search
{
    /// <summary>A control that edits the settings of a search index.</summary>
    public interface ISettingsControl
    {
        /// <summary>Gives the control the saved settings, or null.</summary>
        void InitSettings(IDictionary<string, string> indexSettings);

        /// <summary>Gets the settings the user entered.</summary>
        IDictionary<string, string> GetSettings();
    }
}
