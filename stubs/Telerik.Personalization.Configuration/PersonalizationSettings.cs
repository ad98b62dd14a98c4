// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using Telerik.Cms.Configuration;

namespace Telerik.Personalization.Configuration
{
    /// <summary>The host's personalization settings.</summary>
    public class PersonalizationSettings
    {
        /// <summary>Gets which dashboard items are shown while the user has not chosen.</summary>
        public DashboardVisibilitySettings DashboardVisibilitySettings
        {
            get { return new DashboardVisibilitySettings(); }
        }
    }

    /// <summary>The dashboard items shown while the user has not chosen: all but those the host section's hiddenDashboardItems names.</summary>
    public class DashboardVisibilitySettings
    {
        /// <summary>Gets whether the dashboard item with this setting key is shown by default.</summary>
        public bool IsVisible(string key)
        {
            return Array.IndexOf(HostSection.Current.HiddenDashboardItems.Split(','), key) < 0;
        }
    }
}
