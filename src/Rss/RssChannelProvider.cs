/*
 * Supplies news items to the generic CMS RSS channel machinery. Initialize fixes the order to
 * newest publication date first and adds filters so only items already published and not yet
 * expired are returned, plus one category filter per entry of the key filter expression.
 * GetRssItems then wraps the base query so the returned list is never empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Telerik.Cms.Engine;
using Telerik.Rss;

namespace Telerik.News.Rss
{
    public class RssChannelProvider : Telerik.Cms.Engine.RssChannelProvider
    {
        public override string Name
        {
            get { return Resources.Messages.NewsChannels; }
        }

        public override string Description
        {
            get { return Resources.Messages.NewsChannelDescription; }
        }

        public override string ContentItemKey
        {
            get { return NewsManager.NewsItemKey; }
        }

        public override string ContentProviderKey
        {
            get { return NewsManager.NewsProviderKey; }
        }

        protected override string GetDefaultContentProvider()
        {
            return NewsManager.DefaultContentProvider;
        }

        public override void Initialize(IDictionary<string, string> settings)
        {
            // Set before base.Initialize so the base receives it; it overwrites any SortExpr the
            // caller supplied.
            settings["SortExpr"] = "Publication_Date DESC";
            base.Initialize(settings);

            // The date field names come from this provider's content settings; ProviderName and
            // FilterBuilder are used only after base.Initialize has run.
            string publicationDateField = NewsManager.ContentSettings[ProviderName].PublicationDateField;
            string expirationDateField = NewsManager.ContentSettings[ProviderName].ExpirationDateField;
            FilterBuilder.AddFilter(new MetaSearchInfo(MetaValueTypes.DateTime, publicationDateField, "#now", SearchCondition.LessOrEqual));
            FilterBuilder.AddFilter(new MetaSearchInfo(MetaValueTypes.DateTime, expirationDateField, "#now", SearchCondition.GreaterThan));

            if (!String.IsNullOrEmpty(KeyFilterExpression))
            {
                // A value such as "Sports;Local" yields two Equal filters on Category; an empty
                // segment, as in "a;;b", adds a filter for the empty string.
                string[] categories = KeyFilterExpression.Split(new char[] { ';' });
                foreach (string category in categories)
                    FilterBuilder.AddFilter(new MetaSearchInfo(MetaValueTypes.ShortText, "Category", category, SearchCondition.Equal));
            }
        }

        public override IList<RssItem> GetRssItems(NameValueCollection query)
        {
            IList<RssItem> items = base.GetRssItems(query);
            // With no matching items, a single title-only placeholder item is returned instead of
            // an empty list.
            if (items.Count == 0)
            {
                RssItem item = new RssItem();
                item.Title = Resources.Messages.NoNewsSoFar;
                items.Add(item);
            }
            return items;
        }
    }
}
