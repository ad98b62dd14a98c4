// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Linq;
using System.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office view of the tags of the provider's items: the template's "Tags" lists them, each opening its
    /// items (filter "Tags=tag").
    /// </summary>
    /// <typeparam name="T">The type of the control that shows this view.</typeparam>
    public abstract class TagsView<T> : ViewModeControl<T>
        where T : Control
    {
        /// <summary>
        /// Shows the content items of a tag.
        /// </summary>
        /// <param name="filterExpr">The filter expression that selects the tag's items.</param>
        protected abstract void RedirectOnOpenContent(string filterExpr);

        /// <summary>
        /// Opens the tag the view's argument names, else fills the layout template.
        /// </summary>
        protected override void CreateChildControls()
        {
            if (this.ViewParameter != null)
            {
                this.RedirectOnOpenContent("Tags=" + this.ViewParameter);
            }

            base.CreateChildControls();
            this.Container.GetControl<Control>("Tags", true).Controls.Add(ContentForm.Links(this, ContentForm.ManagerOf(this).GetContent().Cast<ContentItem>().SelectMany(i => i.Tags).Distinct()));
        }
    }
}
