using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Configuration.Provider;
using System.Web;
using System.Web.Caching;
using Telerik.Cms.Engine;
using Telerik.Cms.Engine.Security;
using Telerik.Personalization;
using Telerik.News.Configuration;
using Telerik.Framework;
using Telerik.Rss;
using Telerik.Security.Permissions;
using Telerik.Data.Configuration;
using Telerik.News.Resources;
using GenericContentElement = Telerik.News.Configuration.GenericContentElement;

namespace Telerik.News
{
    /// <summary>
    /// Provides news content related data from the data source.
    /// </summary>
    public class NewsManager
    {
        #region Constants
        /// <summary>
        /// The key for the news item part of the url.
        /// </summary>
        public const string NewsItemKey = "NewsItem";

        /// <summary>
        /// The key for the news provider part of the url.
        /// </summary>
        public const string NewsProviderKey = "NewsProv";

        /// <summary>
        /// The key for the news tag part of the url.
        /// </summary>
        public const string NewsTagKey = "NewsTagID";

        /// <summary>
        /// The key for the news category part of the url.
        /// </summary>
        public const string NewsCategoryKey = "NewsCatID";
        #endregion

        #region Constructors
        /// <summary>
        /// Loads the content provider settings from the configuration.
        /// </summary>
        static NewsManager()
        {
            // Built once per AppDomain. An exception here makes every later use of NewsManager
            // throw TypeInitializationException.
            NewsManager.contentSettings = new Dictionary<string, GenericContentElement>();
            // This throws a NullReferenceException if the "telerik/news" section is missing,
            // because Handler is then null.
            foreach (GenericContentElement element in Configuration.ConfigHelper.Handler.GenericContentProviders)
            {
                // Dictionary.Add throws on a repeated provider name.
                NewsManager.contentSettings.Add(element.ProviderName, element);

                //register the rss feed provider service
                if (NewsManager.contentSettings[element.ProviderName] is IRssFeedProvider)
                {
                    // Only elements whose runtime type implements IRssFeedProvider are registered.
                    // Each one is registered under its provider name.
                    RssProviderService.Register(NewsManager.contentSettings[element.ProviderName].ProviderName, (IRssFeedProvider)NewsManager.contentSettings[element.ProviderName]);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NewsManager"/> class.
        /// </summary>
        /// <param name="providerName">Name of the client content provider..</param>
        public NewsManager(string providerName)
        {
            if (String.IsNullOrEmpty(providerName))
            {
                // The fallback order is the argument, then the News module's personalization
                // "defaultProvider", then the configured default provider.
                providerName = PersonalizationManager.DefaultInstance.GetModuleValue<string>("defaultProvider", NewsModule.ModuleName);
            }

            if (String.IsNullOrEmpty(providerName))
            {
                providerName = NewsManager.DefaultContentProvider;
            }

            // This throws KeyNotFoundException if the name has no configured element.
            this.settingsElement = NewsManager.contentSettings[providerName];

            //register the rss feed provider service
            if (contentSettings[providerName] is IRssFeedProvider)
            {
                // The registration repeats on every construction, not only in the static
                // constructor.
                RssProviderService.Register(NewsManager.contentSettings[providerName].ProviderName, (IRssFeedProvider)NewsManager.contentSettings[providerName]);
            }
        }
        #endregion       

        #region Public methods and accessors

        /// <summary>
        /// Gets the name of the publication date field.
        /// </summary>
        /// <value>The publication date field.</value>
        public string PublicationDateField
        {
            // These accessors return field names taken from the settings element, not values.
            get { return this.settingsElement.PublicationDateField; }
        }

        /// <summary>
        /// Gets the name of the expiration date field.
        /// </summary>
        /// <value>The expiration date field.</value>
        public string ExpirationDateField
        {
            get { return this.settingsElement.ExpirationDateField; }
        }

        /// <summary>
        /// Gets the name of the thumbnail url field.
        /// </summary>
        /// <value>The thumbnail url field.</value>
        public string ThumbnailUrlField
        {
            get { return this.settingsElement.ThumbnailUrlField; }
        }

        /// <summary>
        /// Gets the settings element instance.
        /// </summary>
        public GenericContentElement SettingsElement
        {
            get { return this.settingsElement; }
        }

        /// <summary>
        /// Gets the name of the default providers.
        /// </summary>
        public static string DefaultContentProvider
        {
            // This reads the handler on every call, so it follows the loaded configuration and is
            // null-sensitive like Handler.
            get { return Configuration.ConfigHelper.Handler.DefaultContentProvider; }
        }

        /// <summary>
        /// Gets the all content provider settings from the configuration file.
        /// </summary>
        public static IDictionary<string, GenericContentElement> ContentSettings
        {
            get
            {
                // This is the shared live dictionary, so changes made through it affect every
                // NewsManager.
                return NewsManager.contentSettings;
            }
        }

		/// <summary>
		/// Provides generic content functionality
		/// </summary>
		public ContentManager Content
		{
			get
			{
                if (this.contentManager == null)
                {
                    // The manager is created on first use for this instance's provider. It is
                    // never rebuilt if settings change.
                    this.contentManager = new ContentManager(this.settingsElement.ProviderName);
                }

				return this.contentManager;
			}
		}
        #endregion

        /// <summary>
        /// Gets the security root collection for all of the known content providers.
        /// </summary>
        /// <remarks>The security root collection.</remarks>
        public static Dictionary<string, ISecured> SecurityRoots
        {
            get
            {
                // Built once from the providers known at first access. Later calls return the same
                // dictionary.
                if (securityRoots == null)
                {
                    // The provider count is only an initial capacity. The entries come from
                    // contentSettings keys.
                    Dictionary<string, ISecured> roots = new Dictionary<string, ISecured>(ContentManager.Providers.Count);
                    foreach (string key in NewsManager.contentSettings.Keys)
                    {
                        // Each configured provider name must exist in ContentManager.Providers.
                        roots.Add(key, ContentManager.Providers[key].Permissions);
                    }
                    // Set only once filled, so a concurrent first request never adds to it.
                    securityRoots = roots;
                }

                return securityRoots;
            }
        }

        #region Permissions
        /// <summary>
        /// Returns the permission for the current security root.
        /// </summary>        
        public GlobalPermissions Permissions
        {
            // Every permission member below goes through Content, so the first call creates the
            // ContentManager.
            get { return this.Content.Permissions; }
        }

        /// <summary>
        /// Gets the global permission related to the security root.
        /// </summary>
        public GlobalPermission GetPermission()
        {
            return this.Content.GetPermission();
        }

        /// <summary>
        /// Gets the global permission of the current security root by specified rights.
        /// </summary>
        /// <param name="requestRights">The request rights.</param>
        /// <returns>The corresponding global permission</returns>
        public GlobalPermission GetPermission(int requestRights)
        {
            return this.Content.GetPermission(requestRights);
        }

        /// <summary>
        /// Gets the global permission of the current security root by the content owner.
        /// </summary>
        /// <param name="contentOwnerId">The Id of the content owner.</param>
        /// <returns>The corresponding global permission</returns>
        public GlobalPermission GetPermission(Guid contentOwnerId)
        {
            return this.Content.GetPermission(contentOwnerId);
        }

        /// <summary>
        /// Gets the global permission of the current security root by the content owner and rights.
        /// </summary>
        /// <param name="contentOwnerId">The content owner id.</param>
        /// <param name="requestRights">The request rights.</param>
        /// <returns>The corresponding global permission</returns>
        public GlobalPermission GetPermission(Guid contentOwnerId, int requestRights)
        {
            return this.Content.GetPermission(contentOwnerId, requestRights);
        }

        /// <summary>
        /// Gets the global permission of the current security root by the content owner.
        /// </summary>
        /// <param name="contentOwner">The content owner.</param>
        /// <returns>The corresponding global permission</returns>
        public GlobalPermission GetPermission(IContent contentOwner)
        {
            return this.Content.GetPermission(contentOwner);
        }

        /// <summary>
        /// Gets the global permission of the current security root by the content owner and rights.
        /// </summary>
        /// <param name="contentOwner">The content owner.</param>
        /// <param name="requestRights">The request rights.</param>
        /// <returns>The corresponding global permission</returns>
        public GlobalPermission GetPermission(IContent contentOwner, int requestRights)
        {
            return this.Content.GetPermission(contentOwner, requestRights);
        }        
        #endregion

        #region Private fields
        private GenericContentElement settingsElement;
        private ContentManager contentManager;
        private static Dictionary<string, ISecured> securityRoots;
        private static IDictionary<string, GenericContentElement> contentSettings;
        #endregion
    }
}
