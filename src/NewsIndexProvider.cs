using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Telerik.Cms.Engine;
using Telerik.Security.Permissions;
using Telerik.Framework.Web;
using Telerik.News.Resources;

namespace Telerik.News
{
    /// <summary>
    /// Provides considerable functionality that helps in presenting news items on the client.
    /// </summary>
    public class NewsIndexProvider : ContentIndexProvider
    {
        #region Properties
        /// <summary>
        /// Indicates the unique search index provider name
        /// </summary>
        public override string Name
        {
            // This name identifies the provider to the search index. Changing it makes it a
            // different provider.
            get { return "NewsIndex"; }
        }

        /// <summary>
        /// Indicates the description of the provider responsible for crawling the site and creating index
        /// </summary>
        public override string Description
        {
            get { return "Provides indexing of news items"; }
        }

        /// <summary>
        /// The key for the news item part of the generated Url for the item
        /// </summary>
        protected override string ContentItemKeyImpl
        {
            get { return NewsManager.NewsItemKey; }
        }

        /// <summary>
        /// The key for the news content provider key part of the generated Url for the item
        /// </summary>
        protected override string ContentProviderKeyImpl
        {
            get { return NewsManager.NewsProviderKey; }
        }

        /// <summary>
        /// Gets the configured news provider, or the default content provider when none is configured.
        /// </summary>
        protected override string GetDefaultContentProvider()
        {
            // An empty or missing "NewsIndexProvider" setting falls back to the configured default
            // provider.
            if (!String.IsNullOrEmpty(this.newsProvider))
            {
                return this.newsProvider;
            }
            return NewsManager.DefaultContentProvider;
        }

        /// <summary>
        /// Gets the filter expression that is applied initially when the content items for indexing are collected.
        /// </summary>
        public override string FilterExpression
        {
            //the Title of the news item must be filled in the invariant language - the default language, so we can 
            //avoid any localization issues here
            get { return "Title='InVariantCulture';"; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the url of the specified content item which later on is going to be added to the search index.
        /// </summary>
        /// <param name="contentItem">
        /// The content item whose url we are generating.
        /// </param>
        /// <param name="singleItemUrl">
        /// The url of the single content item as specified by the configuration settings or as obtained based on the content item 
        /// content provider permissions.
        /// </param>
        /// <param name="culture">
        /// The culture for which the url is being generated.
        /// </param>
        /// <returns>
        /// The url of the specified content item.
        /// </returns>
        protected override string GetItemUrl(IContent contentItem, string singleItemUrl, CultureInfo culture)
        {
            //if no single item url is specified, the news page url without its extension is used.
            if (String.IsNullOrEmpty(singleItemUrl))
            {
                // Cut at the last segment's dot: "~/News.aspx" becomes "~/News". The result is stored
                // back, so later items reuse the cut value unchanged.
                int extensionIndex = this.newsPageUrl.LastIndexOf('.');
                if (extensionIndex > this.newsPageUrl.LastIndexOf('/'))
                {
                    this.newsPageUrl = this.newsPageUrl.Substring(0, extensionIndex);
                }

                // This makes every item without its own page link to the shared news page.
                singleItemUrl = this.newsPageUrl;
            }

            return base.GetItemUrl(contentItem, singleItemUrl, culture);
        }
        #endregion

        #region  ISearchProvider Overrides

        /// <summary>
        /// Initializes the provider with the specified settings.
        /// </summary>
        /// <param name="settings">
        /// Gets the search index provider configuration options
        /// </param>
        public override void Initialize(IDictionary<string, string> settings)
        {
            // The indexer throws if the key is absent. The check below only covers a value that is
            // present but empty.
            this.newsPageUrl = settings["NewsPageUrl"];

            //this is an optional setting
            settings.TryGetValue("NewsIndexProvider", out this.newsProvider);

            // Validation happens before base.Initialize, so a provider with no news page is never
            // initialized.
            if (String.IsNullOrEmpty(this.newsPageUrl))
            {
                throw new ArgumentException(String.Format(Messages.CannotCreateAbsoluteUri, this.Name));
            }

            // This runs last, after both news settings are stored.
            base.Initialize(settings);
        }
        #endregion

        #region Private fields
        private string newsPageUrl = null;
        private string newsProvider = null;
        #endregion
    }
}
