// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Rss
{
    /// <summary>
    /// The settings of one feed request. The field names are the ones feed providers read.
    /// </summary>
    public class RssFeedSettings
    {
        /// <summary>
        /// The title of the channel.
        /// </summary>
        public string channelTitle;

        /// <summary>
        /// The description of the channel.
        /// </summary>
        public string channelDescription;

        /// <summary>
        /// The link of the channel; empty means none.
        /// </summary>
        public string channelLink;

        /// <summary>
        /// The URL of the page that shows a single item.
        /// </summary>
        public string singleItemPage;

        /// <summary>
        /// The sort expression of the items, such as "Publication_Date DESC".
        /// </summary>
        public string sortExpression;

        /// <summary>
        /// The largest number of items; 0 means all.
        /// </summary>
        public int itemCount;

        /// <summary>
        /// What the item descriptions carry.
        /// </summary>
        public SyndicationType syndicationType;
    }
}
