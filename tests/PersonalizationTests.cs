/*
 * Drives the example site through Site.Instance as a signed-in user to check that the personal
 * page saves a default news provider and shows recent items and a dashboard, then calls the
 * module's recent-items query directly. SaveNewsItem posts the back office's new-item form, and
 * Name finds each field's full generated name in the returned HTML by its ending. The second test
 * sets Thread.CurrentPrincipal to make items belong to different owners. It also takes
 * Corporate_News out of NewsManager.ContentSettings and puts the same element back afterwards.
 */
using System.Linq;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using Telerik.Cms.Engine;
using Telerik.News.Configuration;
using Telerik.News.WebControls.Admin;
using Xunit;

namespace Telerik.News.Tests
{
    /// <summary>
    /// The settings panel, the dashboard item and the recent items. Not run in parallel: a
    /// test removes a configured provider for a while.
    /// </summary>
    [CollectionDefinition("Personalization", DisableParallelization = true)]
    [Collection("Personalization")]
    public class PersonalizationTests
    {
        [Fact]
        public void PersonalPageSavesDefaultProviderAndShowsDashboardAndRecentItems()
        {
            const string user = "personal.user";
            SaveNewsItem(user, "Personal first");
            string page = Site.Instance.Get("Personal.aspx", string.Empty, user).Body;
            Assert.Matches("<option[^>]*value=\"News\"", page);
            Assert.Matches("<option[^>]*value=\"Corporate_News\"", page);

            // Posts the page back with Corporate_News chosen. Field names are looked up by their
            // ending, so the test does not depend on the prefix the page gives them.
            page = Site.Instance.Get("Personal.aspx", string.Empty, user, page, Name(page, "$ProviderDropDownList"), "Corporate_News", Name(page, "$SaveNewsButton"), "Save").Body;
            Assert.Contains("The news settings are saved.", page);

            // The back office now opens on Corporate_News, so the next item goes there.
            SaveNewsItem(user, "Personal second");
            page = Site.Instance.Get("Personal.aspx", string.Empty, user).Body;
            // Newest first: the item saved after the change is under Corporate_News and the
            // earlier one under News. [\s\S]* lets the match cross line breaks.
            Assert.Matches("Personal second</td><td>Corporate_News</td>[\\s\\S]*Personal first</td><td>News</td>", page);
            // With two providers configured, each recent-item title carries its provider in
            // parentheses; the second test checks the single-provider case.
            Assert.Matches("<ul><li><a [^>]*>Personal second \\(Corporate_News\\)</a>, [^<]*</li><li><a [^>]*>Personal first \\(News\\)</a>, [^<]*</li></ul>", page);

            // Dashboard fields are posted under their plain names, not looked up by suffix, with
            // one row per page.
            page = Site.Instance.Get("Personal.aspx", string.Empty, user, page, "showLastModifiedNews", "on", "modifiedNewsRowPerPage", "1", "SaveDashboardButton", "Save").Body;
            // Counts <tr> over the whole page, so any other table row on Personal.aspx changes the
            // expected 2.
            Assert.Equal(2, Regex.Matches(page, "<tr>").Count);
        }

        [Fact]
        public void RecentItemsMatchOwnerIgnoringCaseUpToCountWithProviderOnlyWithSeveral()
        {
            ContentProviderBase news = ContentManager.Providers["News"];
            // Kept so the signed-in principal can be put back once the loop has attributed each
            // item to its owner.
            IPrincipal signedIn = Thread.CurrentPrincipal;
            string[] owners = new string[] { "Recent.Owner", "Someone.Else", "Recent.Owner" };
            string[] titles = new string[] { "Older", "Other", "Newer" };
            for (int i = 0; i < 3; i++)
            {
                Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(owners[i]), null);
                ContentItem item = news.CreateContent();
                item.SetMetaData("Title", titles[i]);
                news.SaveContent(item);
                // Spaces the save times so that "Newer" reliably sorts before "Older".
                Thread.Sleep(20);
            }
            Thread.CurrentPrincipal = signedIn;

            NewsModule module = new NewsModule();
            // "recent.OWNER" matches Recent.Owner ignoring case. A count of 0 returns every match,
            // here two, and leaves out Someone.Else's item.
            Assert.Equal(new string[] { "Newer (News)", "Older (News)" }, module.GetRecentItems("recent.OWNER", 0).Select(i => i.Title));
            // A count of 1 keeps only the newest.
            Assert.Equal(new string[] { "Newer (News)" }, module.GetRecentItems("recent.owner", 1).Select(i => i.Title));
            Assert.True(new NewsModulePersonalizationSetting().CanBecomeVisible);

            GenericContentElement corporate = NewsManager.ContentSettings["Corporate_News"];
            // Leaves News as the only provider. The finally block re-adds the same element so
            // later tests see the original settings.
            NewsManager.ContentSettings.Remove("Corporate_News");
            try
            {
                // With one provider, titles lose the provider suffix, and the setting below can no
                // longer become visible.
                Assert.Equal(new string[] { "Newer", "Older" }, module.GetRecentItems("recent.owner", 0).Select(i => i.Title));
                Assert.False(new NewsModulePersonalizationSetting().CanBecomeVisible);
            }
            finally
            {
                NewsManager.ContentSettings.Add("Corporate_News", corporate);
            }
        }

        private static void SaveNewsItem(string user, string title)
        {
            const string query = "view=NewsControlPanel/NewsItemsView/NewsItemNew&module=News";
            // The first request fetches the form so that its hidden fields and generated names can
            // be posted back.
            string form = Site.Instance.Get("Modules.aspx", query, user).Body;
            Site.Instance.Get("Modules.aspx", query, user, form, Name(form, "$Title"), title, Name(form, "$Save"), "Save");
        }

        private static string Name(string html, string suffix)
        {
            // The suffix is escaped so that "$" is literal. With no match, Groups[1].Value is
            // empty, so the field is posted under an empty name.
            return Regex.Match(html, "name=\"([^\"]*" + Regex.Escape(suffix) + ")\"").Groups[1].Value;
        }
    }
}
