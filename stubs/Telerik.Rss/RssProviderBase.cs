// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;
using System.Configuration.Provider;

namespace Telerik.Rss
{
    /// <summary>
    /// The base of RSS feed providers configured as providers (name plus settings).
    /// </summary>
    public abstract class RssProviderBase : ProviderBase, IRssFeedProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RssProviderBase"/> class.
        /// </summary>
        protected RssProviderBase()
        {
        }

        /// <summary>
        /// Gets the feed with the provider's own settings.
        /// </summary>
        /// <returns>The feed.</returns>
        public abstract RssFeed GetFeed();

        /// <summary>
        /// Gets the feed for the given settings.
        /// </summary>
        /// <param name="settings">The feed settings.</param>
        /// <returns>The feed.</returns>
        public abstract RssFeed GetFeed(RssFeedSettings settings);

        /// <summary>
        /// Gets the channels the provider offers.
        /// </summary>
        /// <returns>The channels.</returns>
        public abstract List<RssChannel> GetChannels();
    }
}
