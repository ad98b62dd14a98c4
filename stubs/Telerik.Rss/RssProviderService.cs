// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Rss
{
    /// <summary>
    /// The registry of RSS feed providers, by name. A later registration under a name replaces the earlier one.
    /// </summary>
    public static class RssProviderService
    {
        private static readonly object syncRoot = new object();
        private static readonly Dictionary<string, IRssFeedProvider> providers = new Dictionary<string, IRssFeedProvider>();

        /// <summary>
        /// Registers a feed provider under a name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="provider">The provider.</param>
        public static void Register(string name, IRssFeedProvider provider)
        {
            lock (RssProviderService.syncRoot)
            {
                RssProviderService.providers[name] = provider;
            }
        }

        /// <summary>
        /// Gets the feed provider registered under a name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>The provider, or null when none is registered under that name.</returns>
        public static IRssFeedProvider GetProvider(string name)
        {
            lock (RssProviderService.syncRoot)
            {
                IRssFeedProvider provider;
                RssProviderService.providers.TryGetValue(name, out provider);
                return provider;
            }
        }
    }
}
