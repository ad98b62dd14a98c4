/*
 * Tags view for news. Opening a tag sends the host panel to the news items view with the tag's
 * filter, so the user lands on the matching items.
 */
using Telerik.Cms.Engine.WebControls.Admin;
using Telerik.News.Resources;
using Telerik.Cms.Web.UI;

namespace Telerik.News.WebControls.Admin
{
    public class NewsTagsView : TagsView<NewsControlPanel>
    {
        private const string NewsTagsViewTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.TagsView.ascx";

        private string layoutTemplatePath;

        protected override string LayoutTemplateName
        {
            get { return NewsTagsViewTemplateName; }
        }
        
        /// <summary>
        /// The path is kept in this control's own field and not in the base.
        /// </summary>
        [WebSysTemplate(NewsTagsViewTemplateName, "TagsView_Template_Desc", "/News/", false, "2008-11-27")]
        public override string LayoutTemplatePath
        {
            get
            {
                return this.layoutTemplatePath;
            }
            set
            {
                this.layoutTemplatePath = value;
            }
        }

        protected override void RedirectOnOpenContent(string filterExpr)
        {
            // Passes the filter expression unchanged to NewsItemsView through the host.
            Host.NavigateHostCommand<NewsItemsView>(filterExpr);
        }
    }
}
