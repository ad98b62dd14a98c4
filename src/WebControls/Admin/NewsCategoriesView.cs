using Telerik.Cms.Engine.WebControls.Admin;
namespace Telerik.News.WebControls.Admin
{
    /// <summary>
    /// Backend user control responsible for listing the available categories and let user manipulate these categories.
    /// </summary>
    /// <seealso cref="CategoriesView{T}"/>
    public class NewsCategoriesView : CategoriesView<NewsControlPanel>
    {
        private const string NewsCategoriesTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.CategoriesView.ascx";

        private string layoutTemplatePath;

        protected override string LayoutTemplateName
        {
            get { return NewsCategoriesTemplateName; }
        }

        /// <summary>
        /// Gets or sets the path to the user control markup to be used as layout template. See ascx files in ~Backend/ControlTemplates
        /// </summary>
        /// <returns>The virtual path to the layout.</returns>
        [WebSysTemplate(NewsCategoriesTemplateName, "CategoriesView_Template_Desc", "/News/", false, "2008-11-27")]
        public override string LayoutTemplatePath
        {
            // Kept in a plain field, so a value set here lasts only for the current request unless
            // set again from markup.
            get { return layoutTemplatePath; }
            set { layoutTemplatePath = value; }
        }
        /// <summary>
        /// Opening a category moves the host to the items view, filtered by the expression built
        /// for that category.
        /// </summary>
        protected override void RedirectOnOpenContent(string filterExpr)
        {
            NavigateHostCommand<NewsItemsView>(filterExpr);
        }
    }
}
