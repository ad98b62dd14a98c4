// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Rss
{
    /// <summary>A control that edits a feed's settings.</summary>
    public interface IRssSettingsControl
    {
        /// <summary>Gives the control a stored feed's settings.</summary>
        void InitSettings(IDictionary<string, string> rssSettings);

        /// <summary>Gets the settings entered, to store.</summary>
        IDictionary<string, string> SaveSettings();
    }
}
