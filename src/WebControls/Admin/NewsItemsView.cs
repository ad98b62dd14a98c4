/*
 * Middle-level view that hosts the news item list, preview, edit, new and history views under
 * NewsControlPanel. It passes the host's managers down to those views and keys templates by
 * provider name.
 */
using Telerik.Cms.Engine.WebControls.Admin;
using Telerik.Cms.Web.UI;
using Telerik.Cms.Engine.Security;
using Telerik.Cms.Engine;
using Telerik.News.Resources;

namespace Telerik.News.WebControls.Admin
{
    /// <summary>
    /// Container for NewsItemEdit, NewsItemPreview, NewsItemList, NewsItemNew.
    /// </summary>
    public class NewsItemsView : ViewModeControl<NewsControlPanel>, IGenericContentHost
    {
        protected override void CreateViews()
        {
            // The list is registered first; only the "new" view is given its own title and
            // description resource keys and an empty view key.
            this.AddView<NewsItemsList>();
            this.AddView<NewsItemPreview>();
            this.AddView<NewsItemEdit>();
            this.AddView<NewsItemNew>(null, "NewsItemNew", "NewsItemNew_Desc", string.Empty, Messages.ResourceManager);
            this.AddView<NewsItemHistory>();
        }

        /// <summary>
        /// Both manager properties read through to the host on every access, so they follow the
        /// selected provider.
        /// </summary>
        public ContentManager Manager
        {
            get
            {
                return this.Host.Manager;
            }
        }

        public NewsManager NewsManager
        {
            get
            {
                return this.Host.NewsManager;
            }
        }

        /// <summary>
        /// The provider name is used as the extra template key, which lets template choice differ
        /// per provider.
        /// </summary>
        protected override string AdditionalTemplateKey
        {
            get
            {
                return this.Host.NewsManager.Content.Provider.Name;
            }
        }

    }
}
