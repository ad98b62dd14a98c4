// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office preview of the item the view's argument names: the template's field controls (see
    /// <see cref="ContentForm"/>) and its "EditLink", "HistoryLink" and "ListLink".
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

        /// <summary>
        /// Fills the layout template with the item.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            ContentItem item = ContentForm.Requested(this, this.ViewParameter);
            ContentForm.Show(this.Container, item);
            this.SetLink("EditLink", this.GetEditCommand(item.ID));
            this.SetLink("HistoryLink", this.GetHistoryCommand(item.ID));
            this.SetLink("ListLink", this.GetListCommand());
        }
    }
}
