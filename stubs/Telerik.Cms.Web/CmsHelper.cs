// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web;

namespace Telerik.Cms.Web
{
    /// <summary>
    /// Helpers about the host's pages.
    /// </summary>
    public static class CmsHelper
    {
        /// <summary>
        /// Gets the URL of a host page by its identifier. The stand-in keeps no page tree, so no identifier names a page.
        /// </summary>
        /// <param name="pageId">The identifier of the page.</param>
        /// <param name="context">The current request.</param>
        /// <returns>The page URL, or an empty string when no page has that identifier.</returns>
        public static string GetPageUrl(Guid pageId, HttpContext context)
        {
            return string.Empty;
        }
    }
}
