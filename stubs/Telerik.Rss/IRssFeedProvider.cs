// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Rss
{
    /// <summary>Something that produces RSS feeds.</summary>
    public interface IRssFeedProvider
    {
        /// <summary>Gets the feed with the provider's own settings.</summary>
        RssFeed GetFeed();

        /// <summary>Gets the feed for the given settings.</summary>
        RssFeed GetFeed(RssFeedSettings settings);

        /// <summary>Gets the channels the provider offers.</summary>
        List<RssChannel> GetChannels();
    }
}
