// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Rss
{
    /// <summary>
    /// Something that produces RSS feeds.
    /// </summary>
    public interface IRssFeedProvider
    {
        /// <summary>
        /// Gets the feed with the provider's own settings.
        /// </summary>
        /// <returns>The feed.</returns>
        RssFeed GetFeed();

        /// <summary>
        /// Gets the feed for the given settings.
        /// </summary>
        /// <param name="settings">The feed settings.</param>
        /// <returns>The feed.</returns>
        RssFeed GetFeed(RssFeedSettings settings);

        /// <summary>
        /// Gets the channels the provider offers.
        /// </summary>
        /// <returns>The channels.</returns>
        List<RssChannel> GetChannels();
    }
}
