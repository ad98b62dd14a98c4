/*
 * Checks the module's RSS support in four ways: the Rss.aspx settings form and feed list through
 * Site.Instance, the channel provider type named by NewsModule.GetRssProviders, the older provider
 * from RssProviderService, and RssSettingsControl built over a hand-made template. Add stores
 * Corporate_News items whose dates are offsets from the current time, so published, expired and
 * future items are told apart whenever the tests run. Categories get distinctive names so each
 * filter picks only the items its test created.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Cms.Engine;
using Telerik.Framework.Rss;
using Telerik.News.WebControls.Rss;
using Telerik.Rss;
using Xunit;

namespace Telerik.News.Tests
{
    /// <summary>
    /// Feeds saved through the module's settings control, shown by its view control and served by
    /// its channel provider, and the older RssProvider's feeds.
    /// </summary>
    public class RssTests
    {
        /// <summary>Saves a Corporate_News item published and expiring the given days from now.</summary>
        private static ContentItem Add(string title, double published, double expires, string category, string content)
        {
            ContentProviderBase store = ContentManager.Providers["Corporate_News"];
            ContentItem item = store.CreateContent();
            item.SetMetaData("Title", title);
            item.SetMetaData("Author", "Ann");
            // Offsets are in days: published -1 and expires 1 mean the item went out yesterday and
            // expires tomorrow.
            item.SetMetaData("Publication_Date", DateTime.Now.AddDays(published));
            item.SetMetaData("Expiration_Date", DateTime.Now.AddDays(expires));
            item.SetMetaData("Category", category);
            item.Content = content;
            store.SaveContent(item);
            return item;
        }

        [Fact]
        public void SavedFeedIsShownByTheViewControlAndServed()
        {
            Site site = Site.Instance;
            string form = site.Get("Rss.aspx", string.Empty, "admin").Body;
            // The settings control's fields are posted under their full rss$ctl02$ names, together
            // with the page's own SaveButton.
            Answer saved = site.Get("Rss.aspx", string.Empty, "admin", form, "rss$ctl02$newsProvider", "Corporate_News", "rss$ctl02$singleNewsUrl", "http://127.0.0.1:8080/Default.aspx",
                "rss$ctl02$itemsCount", "10", "rss$ctl02$news", "allNews", "rss$ctl02$syndicationType", "Summary", "rss$ctl02$summaryLength", "20", "SaveButton", "Save");
            // A successful save answers with a redirect rather than re-rendering the form.
            Assert.Equal(302, saved.Status);
            // Posted from the same earlier form, but with no page or item count, so those settings
            // show as "Not set".
            site.Get("Rss.aspx", string.Empty, "admin", form, "rss$ctl02$newsProvider", "News", "rss$ctl02$news", "allNews", "rss$ctl02$syndicationType", "TitleOnly", "SaveButton", "Save");

            // Keeps the page text before the first <h2> and splits it at each feed's marker. The
            // text before the first marker becomes feeds[0], so two saved feeds give 3 pieces.
            string[] feeds = Regex.Split(site.Get("Rss.aspx", string.Empty, "admin").Body.Split(new string[] { "<h2>" }, StringSplitOptions.None)[0], "<li>News Rss Provider");
            Assert.Equal(3, feeds.Length);
            foreach (string shown in new string[] { "Provider: Corporate_News", "Single item page: http://127.0.0.1:8080/Default.aspx", "Items: 10", "News: All news", "Syndication: Summary", "Summary length (words): 20" })
            {
                Assert.Contains(shown, feeds[1]);
            }
            foreach (string shown in new string[] { "Provider: News", "Single item page: Not set", "Items: Not set", "Syndication: Title only" })
            {
                Assert.Contains(shown, feeds[2]);
            }
            // The summary length is listed only for Summary syndication.
            Assert.DoesNotContain("Summary length", feeds[2]);

            // Substring(9) drops "Rss.aspx?" and leaves "feed=N" as the query of an anonymous
            // request.
            string feed = Regex.Match(feeds[1], "Rss.aspx\\?feed=\\d+").Value;
            Assert.Contains("<item><title>No news so far</title>", site.Get("Rss.aspx", feed.Substring(9), null).Body);

            // Edited again, a feed shows the categories of its own provider, its chosen one checked.
            string category = "h15" + Guid.NewGuid().ToString("N");
            // Goes through Site so the category is added in the site's application domain, where
            // the pages read their providers.
            site.AddCategory("Corporate_News", category);
            // Posting only the provider choice re-renders the form with that provider's category
            // check boxes.
            form = site.Get("Rss.aspx", string.Empty, "admin", form, "rss$ctl02$newsProvider", "Corporate_News").Body;
            // Takes the name of the check box whose label is the new category; checking it means
            // posting that name with a value.
            string box = Regex.Match(form, "name=\"([^\"]*)\"[^>]*><label for=\"[^\"]*\">" + category + "<").Groups[1].Value;
            // Chooses chooseCategories with the one box checked and saves.
            site.Get("Rss.aspx", string.Empty, "admin", form, "rss$ctl02$newsProvider", "Corporate_News", "rss$ctl02$news", "chooseCategories", box, category, "SaveButton", "Save");

            // The lazy match takes the first edit link after the feed whose News line names the
            // category.
            string edit = Regex.Match(site.Get("Rss.aspx", string.Empty, "admin").Body, "News: " + category + "[\\s\\S]*?Rss.aspx\\?(edit=\\d+)").Groups[1].Value;
            Assert.Matches("checked=\"checked\"[^>]*><label for=\"[^\"]*\">" + category + "<", site.Get("Rss.aspx", edit, "admin").Body);
        }

        [Fact]
        public void ChannelServesPublishedUnexpiredItemsOfChosenCategoriesNewestFirst()
        {
            // Newer went out 1 day ago and Older 3 days ago. Expired ended yesterday, Future
            // starts tomorrow, and Elsewhere is in another category.
            ContentItem newer = Add("Newer", -1, 1, "h8feed", "one two three four");
            Add("Older", -3, 1, "h8feed", "old");
            Add("Expired", -3, -1, "h8feed", "gone");
            Add("Future", 1, 2, "h8feed", "not yet");
            Add("Elsewhere", -2, 1, "h8other", "other");
            // Creates the first listed provider by its type name; passing true makes Type.GetType
            // throw rather than return null.
            RssProviderInfo info = new NewsModule().GetRssProviders()[0];
            RssChannelProvider provider = (RssChannelProvider)Activator.CreateInstance(Type.GetType(info.ProviderTypeName, true));
            Dictionary<string, string> settings = new Dictionary<string, string>();
            settings["ProviderName"] = "Corporate_News";
            settings["ItemCount"] = "10";
            settings["ItemUrl"] = "http://127.0.0.1:8080/Default.aspx";
            settings["SyndicationType"] = "Summary";
            // Summaries cut to 3 words, which gives "one two three" for Newer.
            settings["SummarySettings"] = new SummarySettings(SummarySettings.SummaryMode.ByWordCount, 3, false, new string[0]).ToString();

            // Three filters: one category, two joined by ';', and one no item has.
            foreach (string categories in new string[] { "h8feed", "h8feed;h8other", "h8none" })
            {
                settings["FilterExpr"] = categories;
                // Initialize runs again on each pass so that the new FilterExpr takes effect.
                provider.Initialize(settings);
                List<string> titles = new List<string>();
                foreach (RssItem item in provider.GetRssItems(new NameValueCollection()))
                {
                    titles.Add(item.Title);
                }
                // Expired and future items are dropped. Elsewhere, published 2 days ago, falls
                // between Newer and Older. An empty result gives the placeholder item.
                Assert.Equal(categories == "h8feed" ? "Newer Older" : categories == "h8none" ? "No news so far" : "Newer Elsewhere Older", string.Join(" ", titles));
            }

            settings["FilterExpr"] = "h8feed";
            provider.Initialize(settings);
            RssItem first = provider.GetRssItems(new NameValueCollection())[0];
            // The link is ItemUrl followed by the item's ID and provider name as query fields.
            Assert.Equal("http://127.0.0.1:8080/Default.aspx?NewsItem=" + newer.ID + "&NewsProv=Corporate_News", first.Link.ToString());
            Assert.Equal("one two three", first.Description);
        }

        [Fact]
        public void OlderProviderMapsFieldsAndDescribesFullSummaryOrTitle()
        {
            // Published 30000 days ahead, the item sorts first under Publication_Date DESC, so
            // itemCount 1 makes it Items[0]. Its content is 307 characters long.
            ContentItem item = Add("Long one", 30000, 30001, "h8long", "<p>" + new string('x', 300) + "</p>");
            IRssFeedProvider provider = RssProviderService.Providers["Corporate_News"];
            RssFeedSettings settings = new RssFeedSettings();
            settings.channelTitle = "Corporate";
            settings.singleItemPage = "http://127.0.0.1:8080/Default.aspx";
            settings.itemCount = 1;
            settings.sortExpression = "Publication_Date DESC";

            Dictionary<SyndicationType, string> descriptions = new Dictionary<SyndicationType, string>();
            descriptions[SyndicationType.Full] = (string)item.Content;
            // The summary is the first 250 characters of the raw content, the "<p>" tag included.
            descriptions[SyndicationType.Summary] = ((string)item.Content).Substring(0, 250);
            descriptions[SyndicationType.TitleOnly] = "Long one";
            foreach (KeyValuePair<SyndicationType, string> description in descriptions)
            {
                settings.syndicationType = description.Key;
                RssChannel channel = provider.GetFeed(settings).Channels[0];
                Assert.Equal("Corporate", channel.Title);
                // The channel link is "#" regardless of the page setting.
                Assert.Equal("#", channel.Link.ToString());
                Assert.Equal("Long one", channel.Items[0].Title);
                Assert.Equal("Ann", channel.Items[0].Author);
                Assert.Equal(description.Value, channel.Items[0].Description);
            }

            // A page with no extension keeps the dots of its host.
            settings.singleItemPage = "http://127.0.0.1:8080/news";
            // The title becomes the lower-case segment long_one under the page path.
            Assert.StartsWith("http://127.0.0.1:8080/news/long_one", provider.GetFeed(settings).Channels[0].Items[0].Link.ToString());
            // The provider's first channel is titled "News".
            Assert.Equal("News", provider.GetChannels()[0].Title);
        }

        [Fact]
        public void SavedFeedOfAProviderTheUserMayNoLongerViewShowsTheListedProvidersCategories()
        {
            // The tests' own configuration grants no View on Corporate_News.
            string category = "h20" + Guid.NewGuid().ToString("N");
            // Added directly in the test's domain, because the control is built here rather than
            // in the site.
            ContentManager.Providers["Corporate_News"].AddCategory(category);
            RssSettingsControl control = new RssSettingsControl();
            control.ControlTemplate = new CompiledTemplateBuilder(Template);
            Dictionary<string, string> saved = new Dictionary<string, string>();
            saved["ProviderName"] = "Corporate_News";
            // Item URL and count are both saved empty.
            saved["ItemUrl"] = saved["ItemCount"] = string.Empty;
            saved["FilterExpr"] = category;
            saved["SyndicationType"] = "Full";
            // Loads saved settings naming Corporate_News, which the control is expected not to
            // list.
            control.InitSettings(saved);

            // The category of Corporate_News is not offered, since the control shows another
            // provider's categories.
            Assert.Null(((CheckBoxList)control.FindControl("categoriesList")).Items.FindByValue(category));
            // Saving now yields the provider the control lists.
            Assert.Equal("News", control.SaveSettings()["ProviderName"]);
        }

        /// <summary>Builds the controls that the settings control's template holds.</summary>
        private static void Template(Control container)
        {
            // The IDs pair by index with the 12 controls below; they are what the settings control
            // looks up in its template.
            string[] ids = { "newsProvider", "syndicationType", "singleNewsUrl", "itemsCount", "summaryLength", "selectSingleNewsUrl", "allNews", "chooseCategories", "categoriesList", "newsToChooseOptions", "summaryLengthLi", "providerNameLi" };
            Control[] controls = { new DropDownList(), new DropDownList(), new TextBox(), new TextBox(), new TextBox(), new Button(), new RadioButton(), new RadioButton(), new CheckBoxList(), new HtmlGenericControl(), new HtmlGenericControl(), new HtmlGenericControl() };
            for (int i = 0; i < ids.Length; i++)
            {
                controls[i].ID = ids[i];
                container.Controls.Add(controls[i]);
            }
        }
    }
}
