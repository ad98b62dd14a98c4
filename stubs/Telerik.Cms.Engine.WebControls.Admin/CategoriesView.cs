// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office view of the provider's categories: the template's "Categories" lists them, each opening its
    /// items (filter "Category=name"); its "Name" and "Add" add one.
    /// </summary>
    /// <typeparam name="T">The type of the control that shows this view.</typeparam>
    public abstract class CategoriesView<T> : ViewModeControl<T>
        where T : Control
    {
        /// <summary>
        /// Shows the content items of a category.
        /// </summary>
        /// <param name="filterExpr">The filter expression that selects the category's items.</param>
        protected abstract void RedirectOnOpenContent(string filterExpr);

        /// <summary>
        /// Opens the category the view's argument names, else fills the layout template and handles adding.
        /// </summary>
        protected override void CreateChildControls()
        {
            if (this.ViewParameter != null)
            {
                this.RedirectOnOpenContent("Category=" + this.ViewParameter);
            }

            base.CreateChildControls();
            ContentProviderBase provider = ContentForm.ManagerOf(this).Provider;
            this.Container.GetControl<Control>("Categories", true).Controls.Add(ContentForm.Links(this, provider.GetCategories().Cast<ICategory>().Select(c => c.CategoryName)));
            ITextControl name = this.Container.GetControl<ITextControl>("Name", true);
            this.Container.GetControl<IButtonControl>("Add", true).Click += delegate
            {
                provider.AddCategory(name.Text);
                this.Context.Response.Redirect(ViewCommand.Build(ViewCommand.PathOf(this), null));
            };
        }
    }
}
