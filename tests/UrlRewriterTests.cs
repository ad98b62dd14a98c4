/*
 * Checks UrlRewriterService through the site and directly. The first test saves an item in the
 * back office, reads its friendly link from the older feed and requests that link to see the
 * item's page. The other tests call FormatURL with settings built by Format, then resolve the URL
 * with GetUrlData. Titles contain "h8" so their URLs differ from other tests' items.
 */
using System;
using System.Text.RegularExpressions;
using Telerik.Cms.Engine;
using Telerik.News.Configuration;
using Xunit;

namespace Telerik.News.Tests
{
    /// <summary>
    /// Item URLs built by UrlRewriterService.FormatURL, as the older feed's links are, resolve to
    /// their items.
    /// </summary>
    public class UrlRewriterTests
    {
        /// <summary>
        /// Only the rewrite format varies; the date format and whitespace character stay fixed for
        /// every case.
        /// </summary>
        private static GenericContentElement Format(string format)
        {
            GenericContentElement settings = new GenericContentElement();
            settings.UrlRewriteFormat = format;
            settings.UrlDateTimeFormat = "yyyy-MM-dd";
            settings.UrlWhitespaceChar = "_";
            return settings;
        }

        [Fact]
        public void LinkFromTheOlderFeedShowsItsItemOnTheNewsPage()
        {
            Site site = Site.Instance;
            const string NewItem = "view=NewsControlPanel/NewsItemsView/NewsItemNew&module=News";
            const string Field = "ctl01$NewsItemsView$NewsItemNew$ctl01$";
            string form = site.Get("Modules.aspx", NewItem, "admin").Body;
            Answer saved = site.Get("Modules.aspx", NewItem, "admin", form, Field + "Title", "Friendly h8 item", Field + "Author", "Ann", Field + "Publication_Date", "2026-01-01 10:00",
                Field + "Expiration_Date", "2099-12-31 00:00", Field + "Content", "Shown by its link.", Field + "Save", "Save");
            // The item's ID is taken from the param field of the redirect that follows the save.
            string id = Regex.Match(saved.Location, "param=([^&]*)").Groups[1].Value;

            string feed = site.Get("Rss.aspx", "provider=News&page=Default.aspx", null).Body;
            // The link uses the page without its extension, the publication date as a path and the
            // title in lower case with hyphens.
            string link = Regex.Match(feed, "<link>http://[^/]*/(Default/2026/01/01/friendly-h8-item)</link>").Groups[1].Value;
            // Requests the extensionless path, which must be rewritten to the item's page.
            string shown = site.Get(link, string.Empty, null).Body;
            Assert.Contains("Default.aspx?NewsItem=" + id + "&amp;NewsProv=News", shown);
            Assert.Contains("Shown by its link.", shown);
        }

        [Fact]
        public void FormatUrlFillsTokensOnceAndSuffixesClashes()
        {
            ContentProviderBase store = ContentManager.Providers["News"];
            ContentItem item = store.CreateContent();
            item.SetMetaData("Title", " Hello, World! ");
            item.SetMetaData("Publication_Date", new DateTime(2024, 5, 1));
            // The clash suffix and the {ID} token are the ID's hash code read as unsigned.
            uint hash = (uint)item.ID.GetHashCode();
            // The leading slash is dropped and the text is lower-cased. The date uses yyyy-MM-dd,
            // {GUID} becomes the ID and the unknown [Missing] becomes empty.
            Assert.Equal("news/2024-05-01/hello_world_-" + hash + "/" + item.ID + ".aspx", UrlRewriterService.FormatURL(item, Format("/News/[Publication_Date]/[Title]-{ID}/{GUID}[Missing].aspx")));
            // A different format gives the same URL, because the item's URL is filled once and
            // then reused.
            Assert.Equal("news/2024-05-01/hello_world_-" + hash + "/" + item.ID + ".aspx", UrlRewriterService.FormatURL(item, Format("[Title]")));

            ContentItem first = store.CreateContent();
            ContentItem second = store.CreateContent();
            first.SetMetaData("Title", "Same h8");
            second.SetMetaData("Title", "Same h8");
            Assert.Equal("same_h8.aspx", UrlRewriterService.FormatURL(first, Format("[Title].aspx")));
            // The second item with the same title gets its ID hash appended.
            Assert.Equal("same_h8-" + (uint)second.ID.GetHashCode() + ".aspx", UrlRewriterService.FormatURL(second, Format("[Title].aspx")));
        }

        [Fact]
        public void GetUrlDataDropsQueryLeadingSlashesAndCase()
        {
            ContentItem item = ContentManager.Providers["News"].CreateContent();
            item.SetMetaData("Title", "H8 Path");
            UrlRewriterService service = new UrlRewriterService();
            // Builds and registers the URL so that the service instance can resolve it.
            UrlRewriterService.FormatURL(item, Format("/Some/[Title].aspx"));

            // Leading slashes, letter case and the query are ignored.
            Assert.Equal(item.ID, service.GetUrlData("//SOME/h8_Path.aspx?page=2").ID);
            Assert.Equal("ArticleID", service.GetUrlData("some/h8_path.aspx").Key);
            // Without ".aspx" the path does not match and null is returned.
            Assert.Null(service.GetUrlData("some/h8_path"));
        }
    }
}
