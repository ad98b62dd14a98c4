// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;
using System.Configuration.Provider;

namespace Telerik.Rss
{
    /// <summary>The base of RSS feed providers configured in the host's "rssProviders".</summary>
    public abstract class RssProviderBase : ProviderBase, IRssFeedProvider
    {
        /// <summary>Gets the feed with the provider's own settings.</summary>
        public abstract RssFeed GetFeed();

        /// <summary>Gets the feed for the given settings.</summary>
        public abstract RssFeed GetFeed(RssFeedSettings settings);

        /// <summary>Gets the channels the provider offers.</summary>
        public abstract List<RssChannel> GetChannels();
    }
}
