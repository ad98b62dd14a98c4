// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office view of the provider's categories, drawn by its layout template.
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
    }
}
