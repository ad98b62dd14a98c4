// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Telerik.Framework.Rss;
using Telerik.Rss;

namespace Telerik.Cms.Engine
{
    /// <summary>The base of RSS channel providers that serve a content provider's items by a feed's saved settings.</summary>
    public abstract class RssChannelProvider
    {
        private IDictionary<string, string> settings;

        /// <summary>Gets the display name.</summary>
        public abstract string Name { get; }

        /// <summary>Gets the description.</summary>
        public abstract string Description { get; }

        /// <summary>Gets the query key that names the item in an item link.</summary>
        public abstract string ContentItemKey { get; }

        /// <summary>Gets the query key that names the content provider in an item link.</summary>
        public abstract string ContentProviderKey { get; }

        /// <summary>Gets the content provider served: the "ProviderName" setting, else the default.</summary>
        public string ProviderName { get; private set; }

        /// <summary>Gets the "FilterExpr" setting: category names separated by ';'.</summary>
        public string KeyFilterExpression { get; private set; }

        /// <summary>Gets the conditions the served items meet.</summary>
        public FilterList FilterBuilder { get; private set; }

        /// <summary>Gets the content provider served when the settings name none.</summary>
        protected abstract string GetDefaultContentProvider();

        /// <summary>Takes the feed's settings and starts an empty filter.</summary>
        public virtual void Initialize(IDictionary<string, string> settings)
        {
            this.settings = settings;
            this.FilterBuilder = new FilterList();
            this.ProviderName = string.IsNullOrEmpty(this.Get("ProviderName")) ? this.GetDefaultContentProvider() : this.Get("ProviderName");
            this.KeyFilterExpression = this.Get("FilterExpr");
        }

        /// <summary>Gets the items that meet the filter, sorted by "SortExpr", at most "ItemCount", linked to "ItemUrl" and described by "SummarySettings".</summary>
        public virtual IList<RssItem> GetRssItems(NameValueCollection query)
        {
            int count;
            int.TryParse(this.Get("ItemCount"), out count);
            SummarySettings summary = SummarySettings.Parse(this.Get("SummarySettings"));
            string url = this.Get("ItemUrl");
            List<RssItem> items = new List<RssItem>();
            foreach (IContent content in new ContentManager(this.ProviderName).Provider.GetContent(0, count, this.Get("SortExpr"), this.FilterBuilder.ToQuery()))
            {
                RssItem item = new RssItem();
                item.Title = (string)content.GetMetaData("Title");
                item.PubDate = content.DateModified;
                item.Description = summary.GetSummary(content);
                if (!string.IsNullOrEmpty(url))
                {
                    item.Link = new Uri(url + (url.Contains("?") ? "&" : "?") + this.ContentItemKey + "=" + content.ID + "&" + this.ContentProviderKey + "=" + this.ProviderName, UriKind.RelativeOrAbsolute);
                }

                items.Add(item);
            }

            return items;
        }

        /// <summary>Gets a setting, or null.</summary>
        private string Get(string key)
        {
            string value;
            this.settings.TryGetValue(key, out value);
            return value;
        }

        /// <summary>Search conditions: those on one field are alternatives, and the others must all hold as well.</summary>
        public class FilterList : List<IMetaSearchInfo>
        {
            /// <summary>Adds a condition.</summary>
            public void AddFilter(IMetaSearchInfo filter)
            {
                this.Add(filter);
            }

            /// <summary>Gets the conditions as the store takes them: the alternatives first, joined by Or, then the others.</summary>
            public IMetaSearchInfo[] ToQuery()
            {
                List<IMetaSearchInfo> either = new List<IMetaSearchInfo>();
                List<IMetaSearchInfo> all = new List<IMetaSearchInfo>();
                foreach (IMetaSearchInfo filter in this)
                {
                    if (this.FindAll(delegate(IMetaSearchInfo other) { return other.Key == filter.Key; }).Count > 1)
                    {
                        either.Add(new MetaSearchInfo(filter.ValueType, filter.Key, filter.Value, filter.Condition, JoinType.Or));
                    }
                    else
                    {
                        all.Add(filter);
                    }
                }

                either.AddRange(all);
                return either.ToArray();
            }
        }
    }
}
