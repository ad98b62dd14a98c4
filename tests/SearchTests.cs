/*
 * Drives Search.aspx through Site.Instance as admin: it picks a news page through the settings
 * control's page dialog, saves it, runs indexing and reads the indexed entries from the answer.
 * Post resends the previous answer's hidden fields and replaces short control IDs with their full
 * names using BackOfficeTests.Field. The indexed item comes from BackOfficeTests.Create.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Telerik.News.Tests
{
    /// <summary>
    /// Search indexing through the example site's Search.aspx, which plays the host's search admin.
    /// </summary>
    public class SearchTests
    {
        /// <summary>Posts the search admin page back with the given fields: the page's own by name, the settings control's by ID.</summary>
        private static Answer Post(Answer previous, params string[] fields)
        {
            // Names sit at even indices and each value follows its name.
            for (int i = 0; i < fields.Length; i += 2)
            {
                if (!previous.Body.Contains("name=\"" + fields[i] + "\""))
                {
                    // Replaces the ID inside the caller's array with the full name found in the
                    // page.
                    fields[i] = BackOfficeTests.Field(previous.Body, fields[i]);
                }
            }
            return Site.Instance.Get("Search.aspx", string.Empty, "admin", previous.Body, fields);
        }

        [Fact]
        public void NewsItemsAreIndexedOnTheNewsPageWithoutItsExtension()
        {
            string title = "Indexed " + Guid.NewGuid().ToString("N");
            // Published yesterday and expiring tomorrow, so the item is live when indexed.
            BackOfficeTests.Create(title, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));

            // Select opens the page dialog, which preselects the page typed into the box.
            Answer dialog = Post(Site.Instance.Get("Search.aspx", string.Empty, "admin"), "singleNewsUrl", "~/Rss.aspx", "selectSingleNewsUrl", "Select");
            Assert.Contains("selected=\"selected\" value=\"~/Rss.aspx\"", dialog.Body);
            Answer chosen = Post(dialog, "pages", "~/Default.aspx", "ok", "OK");
            Assert.Contains("value=\"~/Default.aspx\"", chosen.Body);
            Answer saved = Post(chosen, "singleNewsUrl", "~/Default.aspx", "SaveButton", "Save");
            Assert.Contains("News page: ~/Default.aspx", saved.Body);
            Answer indexed = Post(saved, "IndexButton", "Index");
            // The indexed URL drops ".aspx" and carries the 36-character item GUID. The & appears
            // HTML-encoded as &amp;.
            Assert.Matches(Regex.Escape(title) + @": ~/Default\?NewsItem=[0-9a-f-]{36}&amp;NewsProv=News<", indexed.Body);

            // Only the last segment's extension is cut, not the host's dots.
            saved = Post(indexed, "singleNewsUrl", "http://127.0.0.1:8080/Default.aspx", "SaveButton", "Save");
            indexed = Post(saved, "IndexButton", "Index");
            Assert.Contains(title + ": http://127.0.0.1:8080/Default?NewsItem=", indexed.Body);
        }

        [Fact]
        public void MissingNewsPageIsRefused()
        {
            Answer saved = Post(Site.Instance.Get("Search.aspx", string.Empty, "admin"), "singleNewsUrl", string.Empty, "SaveButton", "Save");
            Assert.Contains("News page: Not set", saved.Body);
            Answer indexed = Post(saved, "IndexButton", "Index");
            // With no page set, indexing reports an error and lists no item URL.
            Assert.Contains("Error: ", indexed.Body);
            Assert.DoesNotContain("NewsItem=", indexed.Body);
        }
    }
}
