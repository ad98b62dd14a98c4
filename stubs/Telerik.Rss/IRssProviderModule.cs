// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Rss
{
    /// <summary>A module that offers RSS channel providers.</summary>
    public interface IRssProviderModule
    {
        /// <summary>Gets the RSS channel providers the module offers.</summary>
        RssProviderInfo[] GetRssProviders();
    }
}
