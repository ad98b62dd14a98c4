/*
 * History view for a news item. It uses an embedded layout template and links to the edit,
 * history, preview and list views through host commands that carry the item id as a string.
 */
using System;
using Telerik.Cms.Engine.WebControls.Admin;
using Telerik.Cms.Web.UI;
using Telerik.News.Resources;

namespace Telerik.News.WebControls.Admin
{
    public class NewsItemHistory : ContentItemHistory<NewsItemsView>
    {
        private const string NewsItemHistoryTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.NewsItemHistory.ascx";

        /// <summary>
        /// Overridden only to attach the template attribute; the value is kept by the base.
        /// </summary>
        [WebSysTemplate(NewsItemHistoryTemplateName, "NewsItems_NewsItemHistory_Desc", "/News", false, "2009-01-28")]
        public override string LayoutTemplatePath
        {
            get { return base.LayoutTemplatePath; }
            set { base.LayoutTemplatePath = value; }
        }

        protected override string LayoutTemplateName
        {
            get
            {
                return NewsItemHistoryTemplateName;
            }
        }

        /// <summary>
        /// Each command below targets a sibling view of NewsItemsView; the list command carries no
        /// id.
        /// </summary>
        protected override string GetEditCommand(Guid itemId)
        {
            return CreateHostViewCommand<NewsItemEdit>(itemId.ToString());
        }

        protected override string GetHistoryCommand(Guid itemId)
        {
            return CreateHostViewCommand<NewsItemHistory>(itemId.ToString());
        }

        protected override string GetListCommand()
        {
            return CreateHostViewCommand<NewsItemsList>();
        }

        protected override string GetPreviewCommand(Guid itemId)
        {
            return CreateHostViewCommand<NewsItemPreview>(itemId.ToString());
        }
    }
}
