// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Personalization
{
    /// <summary>
    /// A module that lists the items a user changed recently.
    /// </summary>
    public interface IPersonalizationRecentItemProvider
    {
        /// <summary>
        /// Gets the items a user changed recently, newest first.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="count">The largest number of items; 0 or less means all.</param>
        /// <returns>The items.</returns>
        IList<PersonalizationRecentItem> GetRecentItems(string userName, int count);

        /// <summary>
        /// Gets the items the current user changed recently, newest first.
        /// </summary>
        /// <param name="count">The largest number of items; 0 or less means all.</param>
        /// <returns>The items.</returns>
        IList<PersonalizationRecentItem> GetRecentItems(int count);
    }
}
