// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office history of a content item, drawn by its layout template.
    /// </summary>
    /// <typeparam name="T">The type of the items view that shows this view.</typeparam>
    public abstract class ContentItemHistory<T> : ViewModeControl<T>
        where T : Control
    {
        /// <summary>
        /// Gets the command that opens an item in the editor.
        /// </summary>
        /// <param name="itemId">The id of the item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetEditCommand(Guid itemId);

        /// <summary>
        /// Gets the command that shows the history of an item.
        /// </summary>
        /// <param name="itemId">The id of the item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetHistoryCommand(Guid itemId);

        /// <summary>
        /// Gets the command that shows the list of items.
        /// </summary>
        /// <returns>The view command.</returns>
        protected abstract string GetListCommand();

        /// <summary>
        /// Gets the command that shows the preview of an item.
        /// </summary>
        /// <param name="itemId">The id of the item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetPreviewCommand(Guid itemId);
    }
}
