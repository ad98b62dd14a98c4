// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Personalization
{
    /// <summary>A module's panel on the host's personalization page.</summary>
    public interface IPersonalizationSetting
    {
        /// <summary>Gets a value indicating whether the panel may be shown to the current user.</summary>
        bool CanBecomeVisible { get; }

        /// <summary>Gets the heading of the panel.</summary>
        string SettingText { get; }

        /// <summary>Gets the position of the panel among the other panels.</summary>
        int SettingOrder { get; }
    }
}
