/*
 * Shared helpers for the back office tests, with one test of the news item lifecycle. Link and
 * Field scrape the HTML of an answer for an anchor's href or a control's full form name. Open
 * turns a site link into a request for the example site, signed in as admin. Create combines them
 * to fill and post the new-item form. The other test classes reuse these helpers.
 */
using System;
using System.Text.RegularExpressions;
using System.Net;
using Xunit;

namespace Telerik.News.Tests
{
    /// <summary>
    /// News items in the back office, through the example site's Modules.aspx.
    /// </summary>
    public class BackOfficeTests
    {
        /// <summary>Finds the href of the link with the given text.</summary>
        internal static string Link(string html, string text)
        {
            // The anchor text must equal the given text exactly, with no inner markup; the first
            // such anchor wins, and its href is HTML-decoded so &amp; becomes &.
            Match match = Regex.Match(html, "<a[^>]*href=\"([^\"]*)\"[^>]*>" + Regex.Escape(text) + "</a>");
            Assert.True(match.Success, "no link " + text);
            return WebUtility.HtmlDecode(match.Groups[1].Value);
        }

        /// <summary>Finds the full name of the form field whose ID ends with the given one.</summary>
        internal static string Field(string html, string id)
        {
            // The id is put into the pattern as is and must follow a '$', so "Title" matches a
            // name such as "ctl00$Main$Title".
            Match match = Regex.Match(html, "name=\"([^\"]*\\$" + id + ")\"");
            Assert.True(match.Success, "no field " + id);
            return match.Groups[1].Value;
        }

        /// <summary>Follows a link of the site, signed in as admin.</summary>
        internal static Answer Open(string url)
        {
            // The URL must contain '?'. Folders are dropped from the page:
            // "/admin/Modules.aspx?module=News" requests "Modules.aspx" with "module=News".
            int query = url.IndexOf('?');
            string page = url.Substring(0, query).TrimStart('/');
            return Site.Instance.Get(page.Substring(page.LastIndexOf('/') + 1), url.Substring(query + 1), "admin");
        }

        /// <summary>Creates an item through the new form and returns the preview it leads to.</summary>
        internal static Answer Create(string title, DateTime published, DateTime expires)
        {
            Answer list = Site.Instance.Get("Modules.aspx", "module=News", "admin");
            string newForm = Link(list.Body, "Create a news item");
            Answer form = Open(newForm);
            // Posts to the form's own query with the fields as name/value pairs and the dates as
            // "yyyy-MM-dd HH:mm".
            Answer saved = Site.Instance.Get("Modules.aspx", newForm.Split('?')[1], "admin", form.Body,
                Field(form.Body, "Title"), title,
                Field(form.Body, "Publication_Date"), published.ToString("yyyy-MM-dd HH:mm"),
                Field(form.Body, "Expiration_Date"), expires.ToString("yyyy-MM-dd HH:mm"),
                Field(form.Body, "Save"), "Save");
            // A successful save redirects (302) to the item's preview.
            Assert.Equal(302, saved.Status);
            return Open(saved.Location);
        }

        [Fact]
        public void ItemsAreCreatedListedEditedWithHistoryAndPreviewed()
        {
            Answer list = Site.Instance.Get("Modules.aspx", "module=News", "admin");
            Assert.Contains("<h1>News</h1>", list.Body);
            Assert.Contains("Categories", list.Body);
            // The Corporate_News view offers no create link.
            Assert.DoesNotContain("Create a news item", Site.Instance.Get("Modules.aspx", "module=News&DataProvider=Corporate_News", "admin").Body);

            Answer form = Open(Link(list.Body, "Create a news item"));
            // The new form fills in today as the publication date and 2099-12-31 00:00 as the
            // expiration date.
            Assert.Contains(DateTime.Now.ToString("yyyy-MM-dd"), form.Body);
            Assert.Contains("2099-12-31 00:00", form.Body);

            string title = "Office " + Guid.NewGuid().ToString("N");
            Answer preview = Create(title, DateTime.Now.AddMonths(-1), DateTime.Now.AddMonths(1));
            Assert.Contains(title, preview.Body);
            Create(title + " expired", DateTime.Now.AddMonths(-2), DateTime.Now.AddDays(-1));

            list = Site.Instance.Get("Modules.aspx", "module=News", "admin");
            // An expired item still appears in the back office list.
            Assert.Contains(title + " expired", list.Body);

            Answer edit = Open(Link(preview.Body, "Edit"));
            string editQuery = Link(preview.Body, "Edit").Split('?')[1];
            Answer saved = Site.Instance.Get("Modules.aspx", editQuery, "admin", edit.Body,
                Field(edit.Body, "Title"), title + " changed", Field(edit.Body, "Save"), "Save");
            Answer changed = Open(saved.Location);
            Assert.Contains(title + " changed", changed.Body);

            Answer history = Open(Link(changed.Body, "History"));
            // The history lists both the old and the new title as element text.
            Assert.Contains(">" + title + "<", history.Body);
            Assert.Contains(">" + title + " changed<", history.Body);
        }
    }
}
