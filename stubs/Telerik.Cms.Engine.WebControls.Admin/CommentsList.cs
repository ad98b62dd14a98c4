// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office list of comments, drawn by its layout template.
    /// </summary>
    /// <typeparam name="T">The type of the comments view that shows this view.</typeparam>
    public abstract class CommentsList<T> : ViewModeControl<T>
        where T : Control
    {
        /// <summary>
        /// Gets the command that opens a comment in the editor.
        /// </summary>
        /// <param name="commentId">The id of the comment.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetEditCommentCommand(string commentId);

        /// <summary>
        /// Gets the command that opens the content item a comment belongs to.
        /// </summary>
        /// <param name="commentParentId">The id of the commented item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetParentItemCommand(string commentParentId);
    }
}
