// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Personalization
{
    /// <summary>
    /// A module that has items on the host's dashboard.
    /// </summary>
    public interface IPersonalizedDashboard
    {
        /// <summary>
        /// Gets the module's dashboard settings: setting key to display text.
        /// </summary>
        IDictionary<string, string> DashboardSettings { get; }

        /// <summary>
        /// Gets the module's dashboard items for the current user.
        /// </summary>
        IList<IPersonalizedDashboardItem> DashboardItems { get; }
    }
}
