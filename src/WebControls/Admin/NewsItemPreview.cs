/*
 * Read-only preview of a news item. It uses an embedded layout template and links to edit,
 * history, itself and the list through host commands carrying the content id.
 */
using System;
using Telerik.Cms.Engine.WebControls.Admin;
using Telerik.Cms.Web.UI;
using Telerik.News.Resources;

namespace Telerik.News.WebControls.Admin
{
    public class NewsItemPreview : ContentItemPreview<NewsItemsView>
    {

        private const string NewsItemPreviewTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.NewsItemPreview.ascx";

        [WebSysTemplate(NewsItemPreviewTemplateName, "NewsItemsView_NewsItemPreview_Desc", "/News/", false, "2009-01-13")]
        public override string LayoutTemplatePath
        {
            get { return base.LayoutTemplatePath; }
            set { base.LayoutTemplatePath = value; }
        }

        protected override string LayoutTemplateName { get { return NewsItemPreviewTemplateName; } }

        /// <summary>
        /// The content id goes into each command as a string; the list command carries none.
        /// </summary>
        protected override string GetEditCommand(Guid contentId)
        {
            return CreateHostViewCommand<NewsItemEdit>(contentId.ToString());
        }

        protected override string GetHistoryCommand(Guid contentId)
        {
            return CreateHostViewCommand<NewsItemHistory>(contentId.ToString());
        }

        protected override string GetPreviewCommand(Guid contentId)
        {
            return CreateHostViewCommand<NewsItemPreview>(contentId.ToString());
        }

        protected override string GetListCommand()
        {
            return CreateHostViewCommand<NewsItemsList>();
        }
    }
}
