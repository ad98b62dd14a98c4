// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Telerik.Framework.Rss;
using Telerik.Rss;

namespace Telerik.Cms.Engine
{
    /// <summary>
    /// The base of RSS channel providers that serve the items of a content provider, with settings saved by an RSS settings control.
    /// The settings read are "ProviderName", "FilterExpr", "SortExpr", "ItemCount", "ItemUrl", "SyndicationType" and "SummarySettings".
    /// </summary>
    public abstract class RssChannelProvider
    {
        private IDictionary<string, string> settings;
        private ItemFilter filterBuilder;

        /// <summary>
        /// Initializes a new instance of the <see cref="RssChannelProvider"/> class.
        /// </summary>
        protected RssChannelProvider()
        {
            this.settings = new Dictionary<string, string>();
            this.filterBuilder = new ItemFilter();
        }

        /// <summary>
        /// Gets the display name of the channel provider.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the description of the channel provider.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Gets the query string key that names the item in an item link.
        /// </summary>
        public abstract string ContentItemKey { get; }

        /// <summary>
        /// Gets the query string key that names the content provider in an item link.
        /// </summary>
        public abstract string ContentProviderKey { get; }

        /// <summary>
        /// Gets the name of the content provider whose items are served; set by <see cref="Initialize"/>.
        /// </summary>
        public string ProviderName { get; private set; }

        /// <summary>
        /// Gets the "FilterExpr" setting: category names separated by ';', empty for all items.
        /// </summary>
        public string KeyFilterExpression { get; private set; }

        /// <summary>
        /// Gets the search conditions the served items must meet; <see cref="Initialize"/> starts it empty.
        /// </summary>
        public ItemFilter FilterBuilder
        {
            get { return this.filterBuilder; }
        }

        /// <summary>
        /// Gets the settings the provider was initialized with.
        /// </summary>
        public IDictionary<string, string> Settings
        {
            get { return this.settings; }
        }

        /// <summary>
        /// Gets the name of the content provider to serve when the settings name none.
        /// </summary>
        /// <returns>The provider name.</returns>
        protected abstract string GetDefaultContentProvider();

        /// <summary>
        /// Initializes the provider with its saved settings and clears <see cref="FilterBuilder"/>.
        /// </summary>
        /// <param name="settings">The saved settings.</param>
        public virtual void Initialize(IDictionary<string, string> settings)
        {
            this.settings = settings;
            this.filterBuilder = new ItemFilter();
            string providerName = this.GetSetting("ProviderName");
            this.ProviderName = string.IsNullOrEmpty(providerName) ? this.GetDefaultContentProvider() : providerName;
            this.KeyFilterExpression = this.GetSetting("FilterExpr");
        }

        /// <summary>
        /// Gets the items of the channel: the content provider's items that meet <see cref="FilterBuilder"/>,
        /// sorted by "SortExpr" and limited to "ItemCount" (0 or missing means all).
        /// </summary>
        /// <param name="query">The query string of the feed request; this stand-in does not use it.</param>
        /// <returns>A new list of items, which the caller may change.</returns>
        public virtual IList<RssItem> GetRssItems(NameValueCollection query)
        {
            int itemCount;
            if (!int.TryParse(this.GetSetting("ItemCount"), NumberStyles.Integer, CultureInfo.InvariantCulture, out itemCount))
            {
                itemCount = 0;
            }

            SyndicationType syndicationType;
            if (!Enum.TryParse<SyndicationType>(this.GetSetting("SyndicationType"), out syndicationType))
            {
                syndicationType = SyndicationType.Full;
            }

            string summaryText = this.GetSetting("SummarySettings");
            SummarySettings summary = string.IsNullOrEmpty(summaryText) ? SummarySettings.Default : SummarySettings.Parse(summaryText);
            string itemUrl = this.GetSetting("ItemUrl");

            ContentManager manager = new ContentManager(this.ProviderName);
            IList contents = manager.Provider.GetContent(0, itemCount, this.GetSetting("SortExpr"), this.filterBuilder.ToArray());
            List<RssItem> items = new List<RssItem>();
            foreach (IContent content in contents)
            {
                RssItem item = new RssItem();
                item.Title = RssChannelProvider.AsText(content.GetMetaData("Title"));
                item.Author = RssChannelProvider.AsText(content.GetMetaData("Author"));
                item.PubDate = content.DateModified;
                if (!string.IsNullOrEmpty(itemUrl))
                {
                    string separator = itemUrl.IndexOf('?') < 0 ? "?" : "&";
                    item.Link = new Uri(itemUrl + separator + this.ContentItemKey + "=" + content.ID.ToString()
                        + "&" + this.ContentProviderKey + "=" + Uri.EscapeDataString(this.ProviderName), UriKind.RelativeOrAbsolute);
                }

                string text = RssChannelProvider.AsText(content.Content);
                switch (syndicationType)
                {
                    case SyndicationType.Summary:
                        item.Description = RssChannelProvider.Summarize(text, summary);
                        break;
                    case SyndicationType.TitleOnly:
                        item.Description = item.Title;
                        break;
                    default:
                        item.Description = text;
                        break;
                }

                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Gets a setting, or null when it is missing.
        /// </summary>
        /// <param name="key">The setting key.</param>
        /// <returns>The value, or null.</returns>
        private string GetSetting(string key)
        {
            string value;
            if (this.settings == null || !this.settings.TryGetValue(key, out value))
            {
                return null;
            }

            return value;
        }

        /// <summary>
        /// Converts a value to text; null gives null.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The text.</returns>
        private static string AsText(object value)
        {
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Makes a summary of the first words of a text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="summary">The summary settings; their word count is used, or the whole text when it is 0 or less.</param>
        /// <returns>The summary.</returns>
        private static string Summarize(string text, SummarySettings summary)
        {
            if (string.IsNullOrEmpty(text) || summary.Count <= 0)
            {
                return text;
            }

            string plain = summary.StripHtml ? Regex.Replace(text, "<[^>]*>", string.Empty) : text;
            string[] words = plain.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length <= summary.Count)
            {
                return plain;
            }

            StringBuilder result = new StringBuilder();
            for (int i = 0; i < summary.Count; i++)
            {
                if (i > 0)
                {
                    result.Append(' ');
                }

                result.Append(words[i]);
            }

            return result.ToString();
        }

        /// <summary>
        /// The search conditions that items served by an RSS channel provider must meet.
        /// </summary>
        public class ItemFilter
        {
            private readonly List<IMetaSearchInfo> filters = new List<IMetaSearchInfo>();

            /// <summary>
            /// Adds a search condition.
            /// </summary>
            /// <param name="filter">The search condition.</param>
            public void AddFilter(IMetaSearchInfo filter)
            {
                this.filters.Add(filter);
            }

            /// <summary>
            /// Gets the search conditions in the order they were added.
            /// </summary>
            /// <returns>A new array of the conditions.</returns>
            public IMetaSearchInfo[] ToArray()
            {
                return this.filters.ToArray();
            }
        }
    }
}
