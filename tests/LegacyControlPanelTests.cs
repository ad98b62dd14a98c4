/*
 * Exercises the module's older control panel on LegacyModules.aspx: provider taken from the query,
 * view buttons switched by postback, and an item opened by its Id. Post imitates a link button
 * click by finding the button's postback target in the page and sending it as __EVENTTARGET in
 * front of the other fields.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Telerik.News.Tests
{
    /// <summary>
    /// The module's obsolete ControlPanel with its CommandPanel, on the example site's LegacyModules.aspx.
    /// </summary>
    public class LegacyControlPanelTests
    {
        /// <summary>Posts the page back as a click on the link button whose ID ends with the given one, or with a form field.</summary>
        private static Answer Post(Answer page, string query, string button, params string[] fields)
        {
            // Reads the full control name from the button's __doPostBack call, whose quotes are
            // HTML-encoded as &#39;; with no button the target stays empty.
            string target = button == null ? string.Empty : Regex.Match(page.Body, "__doPostBack\\(&#39;([^&]*" + button + ")&#39;").Groups[1].Value;
            string[] all = new string[fields.Length + 2];
            all[0] = "__EVENTTARGET";
            all[1] = target;
            fields.CopyTo(all, 2);
            // Renames the page's own hidden __EVENTTARGET input so that the target set in the
            // fields is the one posted under that name.
            return Site.Instance.Get("LegacyModules.aspx", query, "admin", page.Body.Replace("name=\"__EVENTTARGET\"", "name=\"_\""), all);
        }

        [Fact]
        public void ProviderFromQueryCommandsSwitchModesAndIdOpensTheItem()
        {
            string title = "Legacy " + Guid.NewGuid().ToString("N");
            Answer preview = BackOfficeTests.Create(title, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
            // The 36-character GUID of the new item, taken from its Edit link.
            string id = Regex.Match(BackOfficeTests.Link(preview.Body, "Edit"), "param=([0-9a-f-]{36})").Groups[1].Value;

            string query = "provider=Corporate_News";
            Answer panel = Site.Instance.Get("LegacyModules.aspx", query, "admin");
            Assert.Contains("<h1>Corporate News</h1>", panel.Body);
            Assert.DoesNotContain(title, panel.Body);
            // The content view button is marked selected when the panel first opens.
            Assert.Matches("class=\"sel\"[^>]*contentViewButton", panel.Body);

            Answer permissions = Post(panel, query, "permissionViewButton");
            // On Corporate_News, Modify is granted and Create is not.
            Assert.Contains("Modify: granted", permissions.Body);
            Assert.Contains("Create: not granted", permissions.Body);
            Assert.Matches("class=\"sel\"[^>]*permissionViewButton", permissions.Body);
            Assert.DoesNotMatch("class=\"sel\"[^>]*contentViewButton", permissions.Body);

            Answer content = Post(permissions, query, "contentViewButton");
            Assert.Matches("class=\"sel\"[^>]*contentViewButton", content.Body);

            // No button: the postback only changes the provider selector to News.
            Answer news = Post(content, query, null, BackOfficeTests.Field(content.Body, "providersList"), "News");
            Assert.Contains("<h1>News</h1>", news.Body);
            Assert.Contains(title, news.Body);

            // An Id in the query opens that item in the edit view.
            Answer edit = Site.Instance.Get("LegacyModules.aspx", "provider=News&Id=" + id, "admin");
            Assert.Contains("<h2>Edit</h2>", edit.Body);
            Assert.Contains("value=\"" + title + "\"", edit.Body);

            // An Id that is not a GUID still answers 200 and shows the list with the item.
            Answer wrongId = Site.Instance.Get("LegacyModules.aspx", "provider=News&Id=not-a-guid", "admin");
            Assert.Equal(200, wrongId.Status);
            Assert.Contains(title, wrongId.Body);
        }
    }
}
