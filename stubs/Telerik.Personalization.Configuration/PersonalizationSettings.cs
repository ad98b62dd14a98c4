// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Personalization.Configuration
{
    /// <summary>
    /// The host's personalization settings.
    /// </summary>
    public class PersonalizationSettings
    {
        private readonly DashboardVisibilitySettings dashboardVisibilitySettings = new DashboardVisibilitySettings();

        /// <summary>
        /// Gets which dashboard items are shown when a user has not chosen.
        /// </summary>
        public DashboardVisibilitySettings DashboardVisibilitySettings
        {
            get { return this.dashboardVisibilitySettings; }
        }
    }

    /// <summary>
    /// Which dashboard items are shown when a user has not chosen: every item is, unless its key is in <see cref="HiddenKeys"/>.
    /// </summary>
    public class DashboardVisibilitySettings
    {
        private readonly HashSet<string> hiddenKeys = new HashSet<string>();

        /// <summary>
        /// Gets the keys of the dashboard items that are hidden by default.
        /// </summary>
        public ICollection<string> HiddenKeys
        {
            get { return this.hiddenKeys; }
        }

        /// <summary>
        /// Gets whether a dashboard item is shown by default.
        /// </summary>
        /// <param name="key">The key of the item's show/hide setting.</param>
        /// <returns>False when the key is in <see cref="HiddenKeys"/>; otherwise true.</returns>
        public bool IsVisible(string key)
        {
            return !this.hiddenKeys.Contains(key);
        }
    }
}
