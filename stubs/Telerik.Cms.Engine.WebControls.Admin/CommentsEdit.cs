// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Security.Permissions;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office editor of the comment the view's argument names: the template's "Author" and "Text", its
    /// "Save" button, which demands Modify and saves, and its "CancelLink" and "ItemLink".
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

        /// <summary>
        /// Fills the layout template with the comment, on first load, and handles saving.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            ContentManager manager = ContentForm.ManagerOf(this);
            Comment comment = manager.Provider.GetComment(new Guid(this.ViewParameter));
            ITextControl author = this.Container.GetControl<ITextControl>("Author", true);
            ITextControl text = this.Container.GetControl<ITextControl>("Text", true);
            if (!this.Page.IsPostBack)
            {
                author.Text = comment.Author;
                text.Text = comment.Text;
            }

            this.SetLink("CancelLink", this.GetCancelCommand());
            this.SetLink("ItemLink", this.GetParentItemCommand(comment.ParentID.ToString()));
            this.Container.GetControl<IButtonControl>("Save", true).Click += delegate
            {
                manager.GetPermission(CrudRights.Modify).Demand();
                comment.Author = author.Text;
                comment.Text = text.Text;
                manager.Provider.SaveComment(comment);
                this.RedirectOnSave("The comment was saved.");
            };
        }
    }
}
