// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Personalization
{
    /// <summary>
    /// A module that has a panel on the host's personalization settings page.
    /// </summary>
    public interface IPersonalizedModule
    {
        /// <summary>
        /// Creates the module's settings panel.
        /// </summary>
        /// <returns>The panel, a control that implements <see cref="IPersonalizationSetting"/>.</returns>
        IPersonalizationSetting CreateSettingPanel();
    }
}
