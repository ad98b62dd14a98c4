// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Globalization;

namespace Telerik.Cms.Engine
{
    /// <summary>The base of search index providers that index the items of a content provider.</summary>
    public abstract class ContentIndexProvider
    {
        private string providerName;

        /// <summary>Gets the unique name of the index provider.</summary>
        public abstract string Name { get; }

        /// <summary>Gets the description of the index provider.</summary>
        public abstract string Description { get; }

        /// <summary>Gets the fields an item must have filled in to be indexed, as "Field='culture';" parts.</summary>
        public abstract string FilterExpression { get; }

        /// <summary>Gets the query string key that names the item in an item URL.</summary>
        protected abstract string ContentItemKeyImpl { get; }

        /// <summary>Gets the query string key that names the content provider in an item URL.</summary>
        protected abstract string ContentProviderKeyImpl { get; }

        /// <summary>Gets the name of the content provider whose items are indexed.</summary>
        protected abstract string GetDefaultContentProvider();

        /// <summary>Initializes the provider with its saved settings.</summary>
        public virtual void Initialize(IDictionary<string, string> settings)
        {
            this.providerName = this.GetDefaultContentProvider();
        }

        /// <summary>Gets the URL of an item: the single item page with the item and provider keys.</summary>
        protected virtual string GetItemUrl(IContent contentItem, string singleItemUrl, CultureInfo culture)
        {
            return singleItemUrl + "?" + this.ContentItemKeyImpl + "=" + contentItem.ID + "&" + this.ContentProviderKeyImpl + "=" + this.providerName;
        }

        /// <summary>Gets the items to index, those with the fields of <see cref="FilterExpression"/> filled in, with their URLs.</summary>
        public IDictionary<IContent, string> GetItems()
        {
            Dictionary<IContent, string> items = new Dictionary<IContent, string>();
            foreach (IContent item in new ContentManager(this.providerName).GetContent())
            {
                bool filled = true;
                foreach (string part in this.FilterExpression.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    filled &= !string.IsNullOrEmpty(Convert.ToString(item.GetMetaData(part.Split('=')[0])));
                }

                if (filled)
                {
                    items.Add(item, this.GetItemUrl(item, string.Empty, CultureInfo.InvariantCulture));
                }
            }

            return items;
        }
    }
}
