// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office preview of the comment the view's argument names: the template's "Author" and "Text".
    /// </summary>
    /// <typeparam name="T">The type of the comments view that shows this view.</typeparam>
    public abstract class CommentsPreview<T> : ViewModeControl<T>
        where T : Control
    {
        /// <summary>
        /// Fills the layout template with the comment.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            Comment comment = ContentForm.ManagerOf(this).Provider.GetComment(new Guid(this.ViewParameter));
            this.Container.GetControl<ITextControl>("Author", true).Text = comment.Author;
            this.Container.GetControl<ITextControl>("Text", true).Text = comment.Text;
        }
    }
}
