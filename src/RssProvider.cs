/*
 * Builds RSS feeds from news content held by a NewsManager. Initialize must run first: it
 * registers the provider by name, collects every config entry whose key starts with "rssField"
 * into RssMetaFields, and creates the manager the feed methods query. The settings-based GetFeed
 * fetches items with the settings' count and sort expression, links each to the single-item page
 * plus its rewritten URL, fills RSS elements from the meta fields the rssField entries name, and
 * picks the description by syndication type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using Telerik.Cms.Engine;
using Telerik.Rss;

namespace Telerik.News
{
    public class RssProvider : RssProviderBase
    {
        private NewsManager manager;
        /// <summary>
        /// Maps config keys such as rssFieldTitle to the name of the meta field that supplies that
        /// RSS element; filled only by Initialize.
        /// </summary>
        private Dictionary<string, string> rssMetaFields = new Dictionary<string, string>();

        public virtual Dictionary<string, string> RssMetaFields
        {
            get { return rssMetaFields; }
        }

        public override RssFeed GetFeed()
        {
            RssFeed feed = new RssFeed();
            RssChannel channel = new RssChannel();
            channel.Title = "My channel";
            channel.Description = "Whatever";
            feed.Channels.Add(channel);

            IList items = manager.Content.GetContent();
            foreach (IContent content in items)
            {
                RssItem item = new RssItem();
                item.Title = content.GetMetaData("Title").ToString();
                item.Author = content.GetMetaData("Author").ToString();
                item.Description = content.Content.ToString();
                channel.Items.Add(item);
            }
            return feed;
        }

        public override RssFeed GetFeed(RssFeedSettings settings)
        {
            RssFeed feed = new RssFeed();
            RssChannel channel = new RssChannel();
            channel.Title = settings.channelTitle;
            channel.Description = settings.channelDescription;
            // An empty link falls back to "#", kept as a relative Uri.
            channel.Link = new Uri(String.IsNullOrEmpty(settings.channelLink) ? "#" : settings.channelLink, UriKind.RelativeOrAbsolute);
            channel.Items.Clear();

            string itemPage = settings.singleItemPage;
            if (!String.IsNullOrEmpty(itemPage))
            {
                // Drops an extension only when the last dot lies after the last slash:
                // "~/news/item.aspx" becomes "~/news/item/", while "~/v1.2/news" keeps its dot and
                // becomes "~/v1.2/news/". The trailing slash lets the item URL be appended
                // directly.
                int extensionIndex = itemPage.LastIndexOf('.');
                if (extensionIndex > itemPage.LastIndexOf('/'))
                    itemPage = itemPage.Substring(0, extensionIndex);
                if (!itemPage.EndsWith("/"))
                    itemPage += "/";
            }

            IList items = manager.Content.GetContent(0, settings.itemCount, settings.sortExpression);
            foreach (IContent content in items)
            {
                RssItem item = new RssItem();
                // FormatURL returns the item's stored path, recording a new one in the rewriter's
                // lookup maps the first time the item is seen.
                item.Link = new Uri(itemPage + UrlRewriterService.FormatURL(content, manager.SettingsElement));

                string authorField, commentsField, enclosureUrlField, enclosureTypeField,
                    pubDateField, sourceNameField, sourceUrlField, titleField;
                // A missing key leaves the out variable null, so the matching RSS element is
                // skipped below; every element is opt-in through configuration.
                RssMetaFields.TryGetValue("rssFieldAuthor", out authorField);
                RssMetaFields.TryGetValue("rssFieldComments", out commentsField);
                RssMetaFields.TryGetValue("rssFieldEnclosureUrl", out enclosureUrlField);
                RssMetaFields.TryGetValue("rssFieldEnclosureType", out enclosureTypeField);
                RssMetaFields.TryGetValue("rssFieldPubDate", out pubDateField);
                RssMetaFields.TryGetValue("rssFieldSourceName", out sourceNameField);
                RssMetaFields.TryGetValue("rssFieldSourceUrl", out sourceUrlField);
                RssMetaFields.TryGetValue("rssFieldTitle", out titleField);

                if (!String.IsNullOrEmpty(authorField))
                    item.Author = content.GetMetaData(authorField).ToString();
                if (!String.IsNullOrEmpty(commentsField))
                    item.Comments = content.GetMetaData(commentsField).ToString();
                if (!String.IsNullOrEmpty(enclosureUrlField))
                    item.Enclosure.Url = new Uri(content.GetMetaData(enclosureUrlField).ToString());
                if (!String.IsNullOrEmpty(enclosureTypeField))
                    item.Enclosure.Type = content.GetMetaData(enclosureTypeField).ToString();
                // The configured pub-date meta field must hold a DateTime, as the value is cast
                // rather than parsed.
                if (!String.IsNullOrEmpty(pubDateField))
                    item.PubDate = (DateTime)content.GetMetaData(pubDateField);
                if (!String.IsNullOrEmpty(sourceNameField))
                    item.Source.Name = content.GetMetaData(sourceNameField).ToString();
                if (!String.IsNullOrEmpty(sourceUrlField))
                    item.Source.Url = new Uri(content.GetMetaData(sourceUrlField).ToString());
                if (!String.IsNullOrEmpty(titleField))
                    item.Title = content.GetMetaData(titleField).ToString();

                // Full copies the body, Summary shortens it, TitleOnly repeats the title; any
                // other value leaves Description unset.
                switch (settings.syndicationType)
                {
                    case SyndicationType.Full:
                        item.Description = content.Content.ToString();
                        break;
                    case SyndicationType.Summary:
                        item.Description = CreatePostSummary(content.Content.ToString());
                        break;
                    case SyndicationType.TitleOnly:
                        item.Description = item.Title;
                        break;
                }
                channel.Items.Add(item);
            }
            feed.Channels.Add(channel);
            return feed;
        }

        /// <summary>
        /// Exposes one fixed channel titled with the default-channel resource.
        /// </summary>
        public override List<RssChannel> GetChannels()
        {
            List<RssChannel> channels = new List<RssChannel>();
            RssChannel channel = new RssChannel();
            channel.Title = Resources.Messages.DefaultChannel;
            channel.ChannelId = Guid.Empty;
            channels.Add(channel);
            return channels;
        }

        private string CreatePostSummary(string description)
        {
            // Stripping tags can only shorten text, so when the stripped text exceeds 250
            // characters the original is longer still and Substring(0, 250) stays in range;
            // shorter posts come back whole, markup included.
            string plainText = StripHtml(description);
            if (plainText.Length > 250)
                return description.Substring(0, 250);
            return description;
        }

        private string StripHtml(string description)
        {
            // Removes everything from "<" to the nearest ">", across line breaks, so "<p>Hi</p>"
            // becomes "Hi".
            return Regex.Replace(description, "<(.|\\n)*?>", String.Empty);
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            RssProviderService.Register(name, this);
            // Keys of a NameValueCollection are distinct, so one call adds each rssField key once;
            // a second Initialize on the same instance would add them again and Dictionary.Add
            // throws.
            foreach (string key in config.Keys)
            {
                if (key.StartsWith("rssField"))
                    rssMetaFields.Add(key, config[key]);
            }
            // The manager uses the same name the provider was registered under, tying the feed to
            // that news store.
            manager = new NewsManager(name);
        }
    }
}
