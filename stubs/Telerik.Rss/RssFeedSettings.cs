// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Rss
{
    /// <summary>The settings of one feed request.</summary>
    public class RssFeedSettings
    {
        /// <summary>The channel's title.</summary>
        public string channelTitle;

        /// <summary>The channel's description.</summary>
        public string channelDescription;

        /// <summary>The channel's link.</summary>
        public string channelLink;

        /// <summary>The absolute URL of the page that shows one item.</summary>
        public string singleItemPage;

        /// <summary>The sort, such as "Publication_Date DESC".</summary>
        public string sortExpression;

        /// <summary>The largest number of items; 0 means all.</summary>
        public int itemCount;

        /// <summary>What the item descriptions carry.</summary>
        public SyndicationType syndicationType;
    }
}
