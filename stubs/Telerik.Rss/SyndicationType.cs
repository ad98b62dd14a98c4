// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Rss
{
    /// <summary>What a feed item's description carries; settings controls rely on this order.</summary>
    public enum SyndicationType
    {
        /// <summary>The whole content.</summary>
        Full,

        /// <summary>A summary.</summary>
        Summary,

        /// <summary>The title.</summary>
        TitleOnly
    }
}
