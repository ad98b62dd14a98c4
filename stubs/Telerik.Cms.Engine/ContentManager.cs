// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using Telerik.Cms.Configuration;
using Telerik.Cms.Engine.Security;
using Telerik.Security.Permissions;

namespace Telerik.Cms.Engine
{
    /// <summary>
    /// Gives access to the content, categories, meta fields and permissions of one content provider.
    /// </summary>
    public class ContentManager
    {
        private static readonly Dictionary<string, ContentProviderBase> providers = ContentManager.LoadProviders();

        private readonly ContentProviderBase provider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentManager"/> class for a registered provider.
        /// </summary>
        /// <param name="providerName">The name of the provider in <see cref="Providers"/>.</param>
        /// <exception cref="ArgumentException">No provider of that name is registered.</exception>
        public ContentManager(string providerName)
        {
            ContentProviderBase found;
            if (providerName == null || !ContentManager.providers.TryGetValue(providerName, out found))
            {
                throw new ArgumentException("No content provider named '" + providerName + "' is registered.", "providerName");
            }

            this.provider = found;
        }

        /// <summary>
        /// Creates the providers of the host's "telerik/host" section, when it is declared.
        /// </summary>
        private static Dictionary<string, ContentProviderBase> LoadProviders()
        {
            Dictionary<string, ContentProviderBase> loaded = new Dictionary<string, ContentProviderBase>();
            HostSection section = HostSection.Current;
            if (section != null)
            {
                foreach (ProviderSettings settings in section.ContentProviders)
                {
                    ContentProviderBase provider = (ContentProviderBase)Activator.CreateInstance(Type.GetType(settings.Type, true));
                    provider.Initialize(settings.Name, settings.Parameters);
                    loaded.Add(settings.Name, provider);
                }
            }
            return loaded;
        }

        /// <summary>
        /// Gets the registered content providers, by name.
        /// </summary>
        public static IDictionary<string, ContentProviderBase> Providers
        {
            get { return ContentManager.providers; }
        }

        /// <summary>
        /// Gets the provider this manager works on.
        /// </summary>
        public ContentProviderBase Provider
        {
            get { return this.provider; }
        }

        /// <summary>
        /// Gets the meta data fields of the provider's items, by field name.
        /// </summary>
        public IDictionary<string, IMetaInfo> MetaKeys
        {
            get { return this.provider.MetaKeys; }
        }

        /// <summary>
        /// Gets the permissions root of the provider.
        /// </summary>
        public GlobalPermissions Permissions
        {
            get { return this.provider.Permissions; }
        }

        /// <summary>
        /// Gets the categories of the provider.
        /// </summary>
        /// <returns>The categories (<see cref="ICategory"/>).</returns>
        public IList GetCategories()
        {
            return this.provider.GetCategories();
        }

        /// <summary>
        /// Gets every item of the provider.
        /// </summary>
        /// <returns>The items (<see cref="IContent"/>).</returns>
        public IList GetContent()
        {
            return this.provider.GetContent(0, 0, null, null);
        }

        /// <summary>
        /// Gets a page of items.
        /// </summary>
        /// <param name="from">The index of the first item to return.</param>
        /// <param name="max">The largest number of items to return; 0 or less returns all.</param>
        /// <returns>The items (<see cref="IContent"/>).</returns>
        public IList GetContent(int from, int max)
        {
            return this.provider.GetContent(from, max, null, null);
        }

        /// <summary>
        /// Gets a sorted page of items.
        /// </summary>
        /// <param name="from">The index of the first item to return.</param>
        /// <param name="max">The largest number of items to return; 0 or less returns all.</param>
        /// <param name="sortExpression">The sort expression, such as "Publication_Date DESC".</param>
        /// <returns>The items (<see cref="IContent"/>).</returns>
        public IList GetContent(int from, int max, string sortExpression)
        {
            return this.provider.GetContent(from, max, sortExpression, null);
        }

        /// <summary>
        /// Gets the items that meet the search conditions.
        /// </summary>
        /// <param name="filter">The search conditions.</param>
        /// <returns>The items (<see cref="IContent"/>).</returns>
        public IList GetContent(IMetaSearchInfo[] filter)
        {
            return this.provider.GetContent(0, 0, null, filter);
        }

        /// <summary>
        /// Gets the permission to view the provider's content.
        /// </summary>
        /// <returns>A permission requesting <see cref="CrudRights.View"/>.</returns>
        public GlobalPermission GetPermission()
        {
            return this.GetPermission(CrudRights.View);
        }

        /// <summary>
        /// Gets a permission requesting rights on the provider.
        /// </summary>
        /// <param name="requestRights">The requested rights, a combination of <see cref="CrudRights"/> flags.</param>
        /// <returns>The permission.</returns>
        public GlobalPermission GetPermission(int requestRights)
        {
            return new GlobalPermission(this.Permissions, requestRights);
        }

        /// <summary>
        /// Gets the permission to view an item's content; rights are granted per provider, so the item does not change them.
        /// </summary>
        /// <param name="contentOwnerId">The identifier of the item.</param>
        /// <returns>A permission requesting <see cref="CrudRights.View"/>.</returns>
        public GlobalPermission GetPermission(Guid contentOwnerId)
        {
            return this.GetPermission(CrudRights.View);
        }

        /// <summary>
        /// Gets a permission requesting rights on an item; rights are granted per provider, so the item does not change them.
        /// </summary>
        /// <param name="contentOwnerId">The identifier of the item.</param>
        /// <param name="requestRights">The requested rights, a combination of <see cref="CrudRights"/> flags.</param>
        /// <returns>The permission.</returns>
        public GlobalPermission GetPermission(Guid contentOwnerId, int requestRights)
        {
            return this.GetPermission(requestRights);
        }

        /// <summary>
        /// Gets the permission to view an item; rights are granted per provider, so the item does not change them.
        /// </summary>
        /// <param name="contentOwner">The item.</param>
        /// <returns>A permission requesting <see cref="CrudRights.View"/>.</returns>
        public GlobalPermission GetPermission(IContent contentOwner)
        {
            return this.GetPermission(CrudRights.View);
        }

        /// <summary>
        /// Gets a permission requesting rights on an item; rights are granted per provider, so the item does not change them.
        /// </summary>
        /// <param name="contentOwner">The item.</param>
        /// <param name="requestRights">The requested rights, a combination of <see cref="CrudRights"/> flags.</param>
        /// <returns>The permission.</returns>
        public GlobalPermission GetPermission(IContent contentOwner, int requestRights)
        {
            return this.GetPermission(requestRights);
        }
    }
}
