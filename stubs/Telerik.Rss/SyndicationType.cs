// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Rss
{
    /// <summary>
    /// What a feed item's description carries. The declaration order is relied on by settings controls.
    /// </summary>
    public enum SyndicationType
    {
        /// <summary>
        /// The whole content.
        /// </summary>
        Full,

        /// <summary>
        /// A summary of the content.
        /// </summary>
        Summary,

        /// <summary>
        /// The title only.
        /// </summary>
        TitleOnly
    }
}
