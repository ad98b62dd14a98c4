// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Web
{
    /// <summary>
    /// A service that maps friendly URLs to items and back.
    /// </summary>
    public interface IUrlRewriterService
    {
        /// <summary>
        /// Gets the paths the service resolves.
        /// </summary>
        ICollection<string> Paths { get; }

        /// <summary>
        /// Resolves the URL of the current request.
        /// </summary>
        /// <returns>The data of the item the URL names, or null.</returns>
        IUrlRewriteData GetUrlData();

        /// <summary>
        /// Resolves a URL path.
        /// </summary>
        /// <param name="path">The path, which may start with '/' and carry a query string.</param>
        /// <returns>The data of the item the path names, or null.</returns>
        IUrlRewriteData GetUrlData(string path);

        /// <summary>
        /// Gets the friendly URL of an item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>The URL, or an empty string when the service makes none.</returns>
        string GetItemUrl(object item);
    }
}
