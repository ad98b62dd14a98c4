// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Rss
{
    /// <summary>An RSS feed: its channels.</summary>
    public class RssFeed
    {
        private readonly List<RssChannel> channels = new List<RssChannel>();

        /// <summary>Gets the channels.</summary>
        public List<RssChannel> Channels
        {
            get { return this.channels; }
        }
    }
}
