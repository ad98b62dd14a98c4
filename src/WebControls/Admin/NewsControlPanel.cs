/*
 * Root admin panel for news. It builds a NewsManager lazily for the selected provider and lists
 * the item, category, tag, optional comment and permission views. Only providers the current user
 * may view are offered, and the default provider is the personalized or configured one when
 * viewable, otherwise the first viewable configured provider. Refresh drops the cached manager so
 * that the next access rebuilds it for the new provider.
 */
using System;
using Telerik.Cms.Engine.Security;
using Telerik.Cms.Engine.WebControls.Admin;
using Telerik.Cms.Web.UI.Backend;
using Telerik.Cms.Engine;
using Telerik.Security.Permissions;
using Telerik.Personalization;
using System.Collections.Generic;
using Telerik.News.Resources;
using Telerik.News.Configuration;

namespace Telerik.News.WebControls.Admin
{
    public class NewsControlPanel : ProviderControlPanel<NewsControlPanel>, IGenericContentHost
    {

        private ContentManager manager;
        /// <summary>
        /// Initializes a new instance of the <see cref="NewsControlPanel"/> class.
        /// </summary>
        public NewsControlPanel() 
            : base()
        { }

        public NewsControlPanel(bool autoGenerateViewCommands)
            : base(autoGenerateViewCommands)
        { }

        /// <summary>
        /// The content manager of the current provider's NewsManager; reading it creates that
        /// NewsManager if needed.
        /// </summary>
        public virtual ContentManager Manager
        {
            get
            {
                return this.NewsManager.Content;
            }

        }

        private NewsManager newsManager;
        /// <summary>
        /// Built lazily for ProviderName and kept until Refresh, which a change of provider calls,
        /// drops it.
        /// </summary>
        public virtual NewsManager NewsManager
        {
            get
            {
                if (newsManager == null)
                {
                    newsManager = new NewsManager(ProviderName);
                }
                return newsManager;
            }
        }

        public override string ProviderSelectorPanelTitle
        {
            get
            {
                // Falls back to the localized command panel title when no title has been set.
                if (string.IsNullOrEmpty(base.ProviderSelectorPanelTitle))
                {
                    return Messages.CommandPanel_Title;
                }
                return base.ProviderSelectorPanelTitle;
            }
            set
            {
                base.ProviderSelectorPanelTitle = value;
            }
        }

        /// <summary>
        /// The getter always returns the localized module title; the setter only forwards the value
        /// to the base.
        /// </summary>
        public override string Title
        {
            get
            {
                return Messages.ModuleTitle;
            }
            set
            {
                base.Title = value;
            }
        }



        /// <summary>
        /// The string arguments are resource keys read through Messages.ResourceManager plus a
        /// short view key ("all", "cat", "tags", "comments", "globalPerm").
        /// </summary>
        protected override void CreateViews()
        {
            this.AddView<NewsItemsView>(null, "CommandPanel_NewsItems_Title", "CommandPanel_NewsItems_Desc", "all", Messages.ResourceManager);
            this.AddView<NewsCategoriesView>(null, "Categories", "CommandPanel_Categories_Desc", "cat", Messages.ResourceManager);
            this.AddView<NewsTagsView>(null, "Tags", "CommandPanel_Tags_Desc", "tags", Messages.ResourceManager);
            // The comments view is added only when the current provider allows comments; reading
            // Manager here builds the NewsManager for ProviderName.
            if (this.Manager.Provider.AllowComments)
            {
                this.AddView<NewsCommentsView>(null, "Comments", "CommentsDescription", "comments", Messages.ResourceManager);
            }
            this.AddView<NewsPermissionsView>(null, "Permissions", "CommandPanel_Permissions_Desc", "globalPerm", Messages.ResourceManager);
        }

        protected override string GetDefaultProviderName()
        {
            // A per-module personalized "defaultProvider" value wins; when it is empty the
            // configured default content provider is used instead.
            string defaultProvider = PersonalizationManager.DefaultInstance.GetModuleValue<string>("defaultProvider", NewsModule.ModuleName);
            string actualDefaultProvider = (string.IsNullOrEmpty(defaultProvider) ?
                Telerik.News.Configuration.ConfigHelper.Handler.DefaultContentProvider : defaultProvider);

            GlobalPermission permission = new GlobalPermission(
                NewsManager.SecurityRoots[actualDefaultProvider],
                Telerik.Security.Permissions.CrudRights.View);

            // Returns that provider only if the user has View rights on its security root.
            if (permission.CheckDemand())
            {
                return actualDefaultProvider;
            }
            else
            {
                // The loop returns on the first viewable provider.
                foreach (GenericContentElement item in ConfigHelper.Handler.GenericContentProviders)
                {
                    permission = new GlobalPermission(
                        NewsManager.SecurityRoots[item.ProviderName],
                        Telerik.Security.Permissions.CrudRights.View);

                    if (permission.CheckDemand())
                    {
                        return item.ProviderName;
                    }
                }
            }
            // An empty string means the user may view no configured provider.
            return string.Empty;
        }

        /// <summary>
        /// Keeps config order and returns an empty array when every provider is denied View rights.
        /// </summary>
        protected override string[] GetProviderNames()
        {
            List<string> provNames = new List<string>();
            foreach (GenericContentElement item in ConfigHelper.Handler.GenericContentProviders)
            {
                GlobalPermission permission = new GlobalPermission(
                    NewsManager.SecurityRoots[item.ProviderName],
                    Telerik.Security.Permissions.CrudRights.View);
                
                if (permission.CheckDemand())
                {
                    provNames.Add(item.ProviderName);
                }
            }
            return provNames.ToArray();
        }

        public override void Refresh()
        {
            base.Refresh();
            // Cleared after the base refresh so that the next NewsManager read builds a manager
            // for the provider now selected.
            newsManager = null;
        }
    }
}
