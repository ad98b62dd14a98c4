// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Framework.Search
{
    /// <summary>
    /// A control that edits the settings of a search index.
    /// </summary>
    public interface ISettingsControl
    {
        /// <summary>
        /// Gives the control the saved settings to show.
        /// </summary>
        /// <param name="indexSettings">The saved settings.</param>
        void InitSettings(IDictionary<string, string> indexSettings);

        /// <summary>
        /// Gets the settings the user entered.
        /// </summary>
        /// <returns>The settings.</returns>
        IDictionary<string, string> GetSettings();
    }
}
