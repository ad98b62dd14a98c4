// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Rss
{
    /// <summary>
    /// A control that edits the settings of an RSS channel.
    /// </summary>
    public interface IRssSettingsControl
    {
        /// <summary>
        /// Gives the control the saved settings to show.
        /// </summary>
        /// <param name="rssSettings">The saved settings.</param>
        void InitSettings(IDictionary<string, string> rssSettings);

        /// <summary>
        /// Gets the settings the user entered.
        /// </summary>
        /// <returns>The settings.</returns>
        IDictionary<string, string> SaveSettings();
    }
}
