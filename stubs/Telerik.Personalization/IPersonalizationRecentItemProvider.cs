// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Personalization
{
    /// <summary>A module that lists the items the current user changed recently.</summary>
    public interface IPersonalizationRecentItemProvider
    {
        /// <summary>Gets at most count items the current user changed, newest first.</summary>
        IList<PersonalizationRecentItem> GetRecentItems(int count);
    }
}
