// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office list of the provider's comments: the template's "Comments" gets a table of them with links to
    /// edit, preview and the commented item; its "Message" shows the view's message.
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

        /// <summary>
        /// Fills the layout template.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            this.Container.GetControl<ITextControl>("Message", true).Text = ViewCommand.Query(this.Context, ViewCommand.MessageKey);
            IViewModeControl comments = ViewCommand.FindEnclosing(this);
            string preview = comments.Views.First(v => v.ViewType.BaseType.GetGenericTypeDefinition() == typeof(CommentsPreview<>)).ViewType.Name;
            Table table = new Table();
            table.Rows.Add(ContentForm.Row(new object[] { "Author", "Comment", "Posted", string.Empty, string.Empty, string.Empty }));
            foreach (Comment comment in ContentForm.ManagerOf(this).Provider.GetComments(Guid.Empty))
            {
                table.Rows.Add(ContentForm.Row(new object[]
                {
                    comment.Author, comment.Text, comment.DateCreated, ContentForm.Link("Edit", this.GetEditCommentCommand(comment.ID.ToString())),
                    ContentForm.Link("Preview", ViewCommand.Build(comments.ViewPath.Concat(new string[] { preview }), comment.ID.ToString())),
                    ContentForm.Link("Commented item", this.GetParentItemCommand(comment.ParentID.ToString()))
                }));
            }

            this.Container.GetControl<Control>("Comments", true).Controls.Add(table);
        }
    }
}
