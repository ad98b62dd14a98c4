/*
 * Adapts the generic comments admin to news: the preview uses an embedded news template, and the
 * comments view registers list, edit and preview views and exposes the host panel's content
 * manager.
 */
using Telerik.Cms.Engine.WebControls.Admin;
using Telerik.News.Resources;
using Telerik.Cms.Web.UI;
using Telerik.Cms.Engine;

namespace Telerik.News.WebControls.Admin
{
    public class NewsCommentsPreview : CommentsPreview<NewsCommentsView>
    {
        private const string NewsCommentsPreviewTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.CommentsPreview.ascx";

        /// <summary>
        /// Overridden only to attach the template attribute; storage stays in the base.
        /// </summary>
        [WebSysTemplate(NewsCommentsPreviewTemplateName, "NewsCommentsView_NewsCommentsPreview_Desc", "/News", false, "2009-01-28")]
        public override string LayoutTemplatePath
        {
            get { return base.LayoutTemplatePath; }
            set { base.LayoutTemplatePath = value; }
        }

        /// <summary>
        /// Resource name of the embedded template used as the layout.
        /// </summary>
        protected override string LayoutTemplateName { get { return NewsCommentsPreviewTemplateName; } }
    }

    public class NewsCommentsView : CommentsView<NewsControlPanel>
    {

        /// <summary>
        /// Reads through to NewsControlPanel.Manager, so it always reflects the panel's current
        /// provider.
        /// </summary>
        public ContentManager Manager
        {
            get
            {
                return Host.Manager;
            }
        }
        

        /// <summary>
        /// Registers the three views in the order list, edit, preview.
        /// </summary>
        protected override void CreateViews()
        {
            base.AddView<NewsCommentsList>();
            base.AddView<NewsCommentsEdit>();
            base.AddView<NewsCommentsPreview>();
        }
    }
}
