/*
 * List view of news items for the host panel's current provider. Its manager and provider name are
 * read through the host, and it builds commands for new, preview, edit and filtered list views.
 * Per-row edit and view links use the "{#ID#}" token where an item id goes, and the view link is
 * cached after it is first built.
 */
using System;
using Telerik.Cms.Engine.WebControls.Admin;
using Telerik.News.Resources;
using Telerik.Cms.Web.UI;
using Telerik.Cms.Engine;

namespace Telerik.News.WebControls.Admin
{
    public class NewsItemsList : ContentItemsList<NewsItemsView>
    {
        protected const string NewsListTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.NewsItemsList.ascx";

        private string itemEditUrl;
        private string itemViewUrl;

        [WebSysTemplate(NewsListTemplateName, "NewsItemsView_ListTemplate_Desc", "/News/", false, "2009-01-13")]
        public override string LayoutTemplatePath
        {
            get { return base.LayoutTemplatePath; }
            set { base.LayoutTemplatePath = value; }
        }

        protected override string LayoutTemplateName { get { return NewsListTemplateName; } }

        /// <summary>
        /// Reads through to the host on every access, so a provider change in the host is seen
        /// here.
        /// </summary>
        public override ContentManager Manager
        {
	        get { return Host.Manager; }
        }

        /// <summary>
        /// Taken from the manager's provider, so it cannot differ from the provider whose items are
        /// listed.
        /// </summary>
        public override string ProviderName
        {
            get
            {
                return this.Manager.Provider.Name;
            }
        }

        public override string ItemEditUrl
        {
            get
            {
				// Built on every read with the "{#ID#}" token in place of a concrete item id.
				return CreateHostViewCommand<NewsItemEdit>("{#ID#}");
            }
        }
		
        /// <summary>
        /// Gets the url for viewing NewsItem per item.
        /// </summary>
        /// <value>The item view url.</value>
        public override string ItemViewUrl
        {
            get
            {
                // Built once per control instance and reused afterwards.
                if (itemViewUrl == null)
				{
					itemViewUrl = CreateHostViewCommand<NewsItemPreview>("{#ID#}");
				}
                return itemViewUrl;
            }
        }


        protected override string GetNewItemCommand()
        {
            return CreateHostViewCommand<NewsItemNew>();
        }

        protected override string GetPreviewItemCommand(Guid itemId)
        {
            return CreateHostViewCommand<NewsItemPreview>(itemId.ToString());
        }

        /// <summary>
        /// Filtering is done by sending the host back to this same list view with the filter as its
        /// argument.
        /// </summary>
        protected override string GetFilterListCommand(string filter)
        {
            return CreateHostViewCommand<NewsItemsList>(filter);
        }

        /// <summary>
        /// Global check for the right on the host's current provider; it returns false instead of
        /// demanding.
        /// </summary>
        protected override bool CheckPermission(int right)
        {
            return Host.NewsManager.GetPermission(right).CheckDemand();
        }

    }
}
