// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Globalization;

namespace Telerik.Cms.Engine
{
    /// <summary>
    /// The base of search index providers that index the items of a content provider.
    /// </summary>
    public abstract class ContentIndexProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContentIndexProvider"/> class.
        /// </summary>
        protected ContentIndexProvider()
        {
            this.Settings = new Dictionary<string, string>();
        }

        /// <summary>
        /// Gets the unique name of the index provider.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the description of the index provider.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Gets the filter expression applied when the items to index are collected; empty means every item.
        /// </summary>
        public virtual string FilterExpression
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the name of the content provider whose items are indexed; set by <see cref="Initialize"/>.
        /// </summary>
        public string ProviderName { get; private set; }

        /// <summary>
        /// Gets the settings the provider was initialized with.
        /// </summary>
        public IDictionary<string, string> Settings { get; private set; }

        /// <summary>
        /// Gets the query string key that names the item in an item URL.
        /// </summary>
        protected abstract string ContentItemKeyImpl { get; }

        /// <summary>
        /// Gets the query string key that names the content provider in an item URL.
        /// </summary>
        protected abstract string ContentProviderKeyImpl { get; }

        /// <summary>
        /// Gets the name of the content provider to index when the settings name none.
        /// </summary>
        /// <returns>The provider name.</returns>
        protected abstract string GetDefaultContentProvider();

        /// <summary>
        /// Initializes the provider with its settings and takes the content provider from <see cref="GetDefaultContentProvider"/>.
        /// </summary>
        /// <param name="settings">The settings of the index provider.</param>
        public virtual void Initialize(IDictionary<string, string> settings)
        {
            this.Settings = settings;
            this.ProviderName = this.GetDefaultContentProvider();
        }

        /// <summary>
        /// Gets the URL of an item for the index: the single item URL with the item and provider keys in its query string.
        /// </summary>
        /// <param name="contentItem">The item.</param>
        /// <param name="singleItemUrl">The URL of the page that shows a single item.</param>
        /// <param name="culture">The culture the URL is made for; this stand-in does not put it into the URL.</param>
        /// <returns>The URL of the item.</returns>
        protected virtual string GetItemUrl(IContent contentItem, string singleItemUrl, CultureInfo culture)
        {
            string separator = singleItemUrl.IndexOf('?') < 0 ? "?" : "&";
            return singleItemUrl + separator + this.ContentItemKeyImpl + "=" + contentItem.ID.ToString()
                + "&" + this.ContentProviderKeyImpl + "=" + Uri.EscapeDataString(this.ProviderName ?? string.Empty);
        }
    }
}
