// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office editor of one comment, drawn by its layout template.
    /// </summary>
    /// <typeparam name="T">The type of the comments view that shows this view.</typeparam>
    public abstract class CommentsEdit<T> : ViewModeControl<T>
        where T : Control
    {
        /// <summary>
        /// Gets the command that opens the content item a comment belongs to.
        /// </summary>
        /// <param name="commentParentId">The id of the commented item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetParentItemCommand(string commentParentId);

        /// <summary>
        /// Gets the command that leaves the editor without saving.
        /// </summary>
        /// <returns>The view command.</returns>
        protected abstract string GetCancelCommand();

        /// <summary>
        /// Leaves the editor after a comment was saved.
        /// </summary>
        /// <param name="message">The message to show after the save.</param>
        protected abstract void RedirectOnSave(string message);
    }
}
