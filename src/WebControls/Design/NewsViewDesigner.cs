/*
 * Designer for the news view control. It names the embedded designer template and passes the
 * template path through to the base.
 */
using Telerik.Cms.Engine.WebControls.Design;
using Telerik.News.Resources;
using Telerik.Cms.Web.UI;

namespace Telerik.News.WebControls.Design
{
    public class NewsViewDesigner : ContentViewDesignerBase
    {
        private const string NewsViewDesignerTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.NewsViewControlDesigner.ascx";
        private const string NewsViewDesignerTemplatePath = "/News";

        /// <summary>
        /// Overridden only to carry the template attribute, with the path constant as its folder.
        /// </summary>
        [WebSysTemplate(NewsViewDesignerTemplateName, "NewsViewDesigner_Desc", NewsViewDesignerTemplatePath, false, "2009-01-31")]
        public override string DesignerTemplatePath
        {
            get
            {
                return base.DesignerTemplatePath;
            }
            set
            {
                base.DesignerTemplatePath = value;
            }
        }

        /// <summary>
        /// This resource name is fixed; it cannot be set.
        /// </summary>
        public override string DesignerTemplateName
        {
            get
            {
                return NewsViewDesignerTemplateName;
            }
        }
    }
}
