// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Configuration;
using Telerik.Cms.Configuration;

namespace Telerik.Rss
{
    /// <summary>The feed providers by name; those of the host's "rssProviders" are created (and register themselves) on first use.</summary>
    public static class RssProviderService
    {
        private static readonly Dictionary<string, IRssFeedProvider> providers = new Dictionary<string, IRssFeedProvider>();

        /// <summary>Creates the configured providers.</summary>
        static RssProviderService()
        {
            foreach (ProviderSettings settings in HostSection.Current.RssProviders)
            {
                ((RssProviderBase)Activator.CreateInstance(Type.GetType(settings.Type, true))).Initialize(settings.Name, settings.Parameters);
            }
        }

        /// <summary>Gets the providers by name.</summary>
        public static IDictionary<string, IRssFeedProvider> Providers
        {
            get { return RssProviderService.providers; }
        }

        /// <summary>Registers a provider under a name, replacing an earlier one.</summary>
        public static void Register(string name, IRssFeedProvider provider)
        {
            lock (RssProviderService.providers)
            {
                RssProviderService.providers[name] = provider;
            }
        }
    }
}
