/*
 * Checks the public news list, single item, comments and archive on Default.aspx, and the filters
 * the list builds. Enter creates items through the back office form and returns their ids. Listed
 * scrapes the titles carrying a run's stamp from a Default.aspx query. Probe subclasses NewsView
 * to read its filter expression and its obsolete CreateFilter. A random stamp in each title keeps
 * items from other runs out of the checks.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net;
using Telerik.Cms.Engine;
using Telerik.Cms.Engine.ContentViewFiltering;
using Telerik.News.WebControls;
using Xunit;

namespace Telerik.News.Tests
{
    /// <summary>
    /// The public news list and archive on the example's Default.aspx, and the filter rules the list rests on.
    /// </summary>
    public class NewsViewTests
    {
        [Fact]
        public void ListShowsPublishedItemsNewestFirstWithThumbnailsSingleItemAndComments()
        {
            string stamp = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Old gets a file thumbnail; Newer's thumbnail "[News]" plus Old's id points at that
            // item and renders as a Default.aspx?NewsItem=... image link.
            string old = Enter("Old " + stamp, "2019-05-10 10:00", "2099-01-01 00:00", "~/logo.png");
            Enter("Newer " + stamp, DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm"), "2099-01-01 00:00", "[News]" + old);
            Enter("Plain " + stamp, "2019-05-05 10:00", "2099-01-01 00:00", "");
            // Future is not yet published and Expired expired in 2019; neither may be listed.
            Enter("Future " + stamp, "2099-03-01 10:00", "2099-06-01 00:00", "");
            Enter("Expired " + stamp, "2019-04-10 10:00", "2019-04-20 00:00", "");

            string list = Site.Instance.Get("Default.aspx", null, null).Body;
            int newer = list.IndexOf(">Newer " + stamp + "<"), older = list.IndexOf(">Old " + stamp + "<");
            int plain = list.IndexOf(">Plain " + stamp + "<");
            // Newest publication first: Newer (yesterday), then Old (2019-05-10), then Plain
            // (2019-05-05).
            Assert.True(newer > 0 && older > newer && plain > older, list);
            Assert.DoesNotContain("Future " + stamp, list);
            Assert.DoesNotContain("Expired " + stamp, list);
            // The text between Newer's title and Old's title is Newer's entry.
            string newerItem = list.Substring(newer, older - newer);
            Assert.Contains("src=\"/Default.aspx?NewsItem=" + old + "&amp;NewsProv=News\"", newerItem);
            // "~/logo.png" renders as "/logo.png".
            Assert.Contains("src=\"/logo.png\"", list.Substring(older, plain - older));
            // Plain's entry, up to its closing </li>, has no image.
            Assert.DoesNotContain("<img", list.Substring(plain, list.IndexOf("</li>", plain) - plain));

            // The HTML-decoded query of Newer's title link opens the single item.
            string link = WebUtility.HtmlDecode(Regex.Match(list, "href=\"/Default.aspx\\?([^\"]*)\">Newer " + stamp).Groups[1].Value);
            string single = Site.Instance.Get("Default.aspx", link, null).Body;
            Assert.Contains("<h1>Newer " + stamp + "</h1>", single);
            Assert.Contains("Body of Newer " + stamp, single);
            Assert.Contains("src=\"/Default.aspx?NewsItem=" + old, single);

            // An anonymous comment post redirects; the comment then shows with its HTML encoded.
            Answer posted = Site.Instance.Get("Default.aspx", link, null, single, "News$CommentAuthor", "Bob", "News$CommentText", "Nice <b>" + stamp, "News$PostComment", "Post");
            Assert.Equal(302, posted.Status);
            Assert.Matches("<strong>Bob</strong> \\([^)]*\\): Nice &lt;b&gt;" + stamp, Site.Instance.Get("Default.aspx", link, null).Body);
        }

        [Fact]
        public void ArchiveCountsTheMonthAndLinksToItsItemsOnly()
        {
            string stamp = Guid.NewGuid().ToString("N").Substring(0, 8);
            Enter("March " + stamp, "2018-03-05 10:00", "2099-01-01 00:00", "");
            Enter("March too " + stamp, "2018-03-25 10:00", "2099-01-01 00:00", "");
            Enter("April " + stamp, "2018-04-02 10:00", "2099-01-01 00:00", "");

            string page = Site.Instance.Get("Default.aspx", null, null).Body;
            // The archive's March 2018 link counts 2 items.
            Match month = Regex.Match(page, "href=\"/Default.aspx\\?(DateFrom=2018-03-01)\">[^<]*</a> \\((\\d+)\\)");
            Assert.Equal("2", month.Groups[2].Value);
            // The newest month, April 2018, comes before March.
            Assert.True(page.IndexOf("DateFrom=2018-04-01") < month.Index, "newest month first");

            string monthList = Site.Instance.Get("Default.aspx", month.Groups[1].Value, null).Body;
            Assert.Contains(">March " + stamp + "<", monthList);
            Assert.Contains(">March too " + stamp + "<", monthList);
            Assert.DoesNotContain(">April " + stamp + "<", monthList);
        }

        [Fact]
        public void PublishedUnexpiredWindow()
        {
            string stamp = Guid.NewGuid().ToString("N");
            // Works on Corporate_News through the provider itself, not the site.
            ContentProviderBase provider = ContentManager.Providers["Corporate_News"];
            foreach (string title in new[] { "in", "future", "expired" })
            {
                ContentItem item = provider.CreateContent();
                item.SetMetaData("Title", title + stamp);
                // in: published a day ago, expires in 3 days; future: published tomorrow; expired:
                // published 2 days ago, expired yesterday.
                item.SetMetaData("Publication_Date", DateTime.Now.AddDays(title == "in" ? -1 : title == "future" ? 1 : -2));
                item.SetMetaData("Expiration_Date", DateTime.Now.AddDays(title == "expired" ? -1 : 3));
                provider.SaveContent(item);
            }

            List<string> listed = new List<string>();
            // No paging arguments and no sort; only Probe's combined filter narrows the items.
            foreach (IContent item in provider.GetContent(0, 0, null, new Probe { ProviderName = "Corporate_News" }.Filter()))
            {
                listed.Add((string)item.GetMetaData("Title"));
            }
            Assert.Contains("in" + stamp, listed);
            Assert.DoesNotContain("future" + stamp, listed);
            Assert.DoesNotContain("expired" + stamp, listed);
        }

        [Fact]
        public void DayAndMonthWindowsOfCreateFilter()
        {
            string stamp = Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] dates = { "2017-03-01 00:00", "2017-03-15 10:00", "2017-03-16 00:00", "2017-03-31 23:00", "2017-04-01 00:00" };
            foreach (string date in dates)
            {
                Enter(date + " " + stamp, date, "2099-01-01 00:00", "");
            }

            // DateFrom=2017-03-01 lists 15 March 10:00, 16 March 00:00 and 31 March 23:00, newest
            // first; the items at 1 March 00:00 and 1 April 00:00 are not listed.
            Assert.Equal(new[] { dates[3], dates[2], dates[1] }, Listed("DateFrom=2017-03-01", stamp));
            // CurrentDate=2017-03-15 lists only the item from 10:00 that day, not the one at 16
            // March 00:00.
            Assert.Equal(new[] { dates[1] }, Listed("CurrentDate=2017-03-15", stamp));
        }

        /// <summary>
        /// Enters an item in the site's back office as admin, returns its id.
        /// </summary>
        private static string Enter(string title, string published, string expires, string thumbnail)
        {
            // Opens the new-item view directly by its view path.
            const string Form = "view=NewsControlPanel/NewsItemsView/NewsItemNew&module=News";
            string body = Site.Instance.Get("Modules.aspx", Form, "admin").Body;
            // The Title field's full name without "Title" gives the prefix the other fields share.
            string p = Regex.Match(body, "name=\"([^\"]*)\\$Title\"").Groups[1].Value + "$";
            Answer saved = Site.Instance.Get("Modules.aspx", Form, "admin", body, p + "Title", title, p + "Author", "Ann", p + "Content", "Body of " + title,
                p + "Publication_Date", published, p + "Expiration_Date", expires, p + "Thumbnail", thumbnail, p + "Save", "Save");
            Assert.Equal(302, saved.Status);
            // The id comes from the param of the save's redirect.
            return Regex.Match(saved.Location, "param=([0-9a-f-]+)").Groups[1].Value;
        }

        /// <summary>
        /// Gets the titles ending with the stamp that Default.aspx lists for the query, in their order.
        /// </summary>
        private static List<string> Listed(string query, string stamp)
        {
            List<string> titles = new List<string>();
            // Captures the text before " " plus the stamp inside each element, in page order.
            foreach (Match title in Regex.Matches(Site.Instance.Get("Default.aspx", query, null).Body, ">([^<>]*) " + stamp + "<"))
            {
                titles.Add(title.Groups[1].Value);
            }
            return titles;
        }

        private sealed class Probe : NewsView
        {
            public IMetaSearchInfo[] Filter()
            {
                List<IMetaSearchInfo> filter = new List<IMetaSearchInfo>(ContentFilterBuilder.Parse(this.FilterExpression));
#pragma warning disable 618
                filter.AddRange(this.CreateFilter());
#pragma warning restore 618
                return filter.ToArray();
            }
        }
    }
}
