// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office preview of a content item, drawn by its layout template.
    /// </summary>
    /// <typeparam name="T">The type of the items view that shows this view.</typeparam>
    public abstract class ContentItemPreview<T> : ViewModeControl<T>
        where T : Control
    {
        /// <summary>
        /// Gets the command that opens an item in the editor.
        /// </summary>
        /// <param name="contentId">The id of the item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetEditCommand(Guid contentId);

        /// <summary>
        /// Gets the command that shows the history of an item.
        /// </summary>
        /// <param name="contentId">The id of the item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetHistoryCommand(Guid contentId);

        /// <summary>
        /// Gets the command that shows the preview of an item.
        /// </summary>
        /// <param name="contentId">The id of the item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetPreviewCommand(Guid contentId);

        /// <summary>
        /// Gets the command that shows the list of items.
        /// </summary>
        /// <returns>The view command.</returns>
        protected abstract string GetListCommand();
    }
}
