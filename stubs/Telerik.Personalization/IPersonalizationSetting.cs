// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Personalization
{
    /// <summary>
    /// A module's panel on the host's personalization settings page.
    /// </summary>
    public interface IPersonalizationSetting
    {
        /// <summary>
        /// Gets a value indicating whether the panel may be shown to the current user.
        /// </summary>
        bool CanBecomeVisible { get; }

        /// <summary>
        /// Gets the heading of the panel.
        /// </summary>
        string SettingText { get; }

        /// <summary>
        /// Gets the position of the panel among the other panels.
        /// </summary>
        int SettingOrder { get; }

        /// <summary>
        /// Gets a value indicating whether the last save failed.
        /// </summary>
        bool SaveFailed { get; }

        /// <summary>
        /// Gets the message of the last save, or null before the first save.
        /// </summary>
        string SaveMessage { get; }

        /// <summary>
        /// Occurs when the panel has saved its settings.
        /// </summary>
        event EventHandler SaveClicked;
    }
}
