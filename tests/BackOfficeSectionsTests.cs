/*
 * Drives the back office's categories, tags, comments, permissions and provider selector through
 * the example site as admin, with the Link, Field and Open helpers of BackOfficeTests. The first
 * test creates a tagged item and a plain one, filters the list by category and by tag, posts a
 * comment on the public page and edits it, then switches providers by posting the providersList
 * field. Posts send the page last received along with name/value pairs, and redirects are followed
 * by opening their Location. ProviderRulesTests builds a Rules object inside a fresh application
 * domain and calls the panel's provider rules there through its proxy.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Telerik.Cms.Engine;
using Telerik.News.WebControls.Admin;
using Telerik.Personalization;
using Telerik.Security.Permissions;
using Xunit;
using static Telerik.News.Tests.BackOfficeTests;

namespace Telerik.News.Tests
{
    /// <summary>
    /// Categories, tags, comments, permissions and the provider choice of the back office.
    /// </summary>
    public class BackOfficeSectionsTests
    {
        [Fact]
        public void SectionsWorkAndFollowTheChosenProvider()
        {
            string id = Guid.NewGuid().ToString("N");
            Answer list = Open("/Modules.aspx?module=News&DataProvider=News");
            string newForm = Link(list.Body, "Create a news item");
            Answer form = Open(newForm);
            // The save answers with a redirect whose Location carries param=<id>; the id of the
            // tagged item is taken from it for the public single-item page further down.
            string item = Regex.Match(Site.Instance.Get("Modules.aspx", newForm.Split('?')[1], "admin", form.Body, Field(form.Body, "Title"), "Tagged " + id,
                Field(form.Body, "Category"), "Cat" + id, Field(form.Body, "Tags"), "tag" + id + ", other", Field(form.Body, "Save"), "Save").Location, "param=([^&]*)").Groups[1].Value;
            // An item with no category or tags, so that the filtered lists can be shown to leave
            // it out.
            Site.Instance.Get("Modules.aspx", newForm.Split('?')[1], "admin", form.Body, Field(form.Body, "Title"), "Plain " + id, Field(form.Body, "Save"), "Save");

            Answer categories = Open(Link(list.Body, "Categories"));
            // Adds a category named like the tagged item's category, so the categories page gets a
            // link with that text.
            Answer added = Site.Instance.Get("Modules.aspx", Link(list.Body, "Categories").Split('?')[1], "admin", categories.Body,
                Field(categories.Body, "Name"), "Cat" + id, Field(categories.Body, "Add"), "Add");
            // The category link answers with a redirect, so the filtered list is the page at that
            // redirect's Location.
            Answer filtered = Open(Open(Link(Open(added.Location).Body, "Cat" + id)).Location);
            Assert.Contains("Tagged " + id, filtered.Body);
            Assert.DoesNotContain("Plain " + id, filtered.Body);
            // The Tags field held two comma-separated names; a link for the first one alone must
            // exist and filter the same way.
            filtered = Open(Open(Link(Open(Link(list.Body, "Tags")).Body, "tag" + id)).Location);
            Assert.Contains("Tagged " + id, filtered.Body);
            Assert.DoesNotContain("Plain " + id, filtered.Body);
            Assert.Contains("workflow", Open(Link(list.Body, "Permissions")).Body);

            // The public single-item query: provider and item id.
            string single = "NewsProv=News&NewsItem=" + item;
            // The inner request fetches the public page anonymously so its form can be posted back
            // with a comment.
            Site.Instance.Get("Default.aspx", single, null, Site.Instance.Get("Default.aspx", single, null).Body, "News$CommentAuthor", "Ann", "News$CommentText", "Hi " + id, "News$PostComment", "Post");
            // Keeps only the text after the first occurrence of the comment, so the Preview and
            // Edit links found next belong to that comment's row.
            string row = Open(Link(list.Body, "Comments")).Body.Split(new string[] { "Hi " + id }, 2, StringSplitOptions.None)[1];
            Assert.Contains("Ann: Hi " + id, Open(Link(row, "Preview")).Body);
            Answer edit = Open(Link(row, "Edit"));
            Assert.Contains("Tagged " + id, Open(Link(edit.Body, "Commented item")).Body);
            Answer saved = Site.Instance.Get("Modules.aspx", Link(row, "Edit").Split('?')[1], "admin", edit.Body, Field(edit.Body, "Text"), "Edited " + id, Field(edit.Body, "Save"), "Save");
            Assert.Contains("The comment was saved.", Open(saved.Location).Body);
            Assert.Contains("Edited " + id, Open(Link(edit.Body, "Cancel")).Body);

            // The request names DataProvider=News, but the posted selector value Corporate_News
            // decides what the redirect shows: none of the News items, no Comments link and no
            // workflow on the permissions page.
            Answer corporate = Open(Site.Instance.Get("Modules.aspx", "module=News&DataProvider=News", "admin", list.Body, Field(list.Body, "providersList"), "Corporate_News").Location);
            Assert.DoesNotContain("Tagged " + id, corporate.Body);
            Assert.DoesNotContain(">Comments<", corporate.Body);
            Assert.DoesNotContain("workflow", Open(Link(corporate.Body, "Permissions")).Body);
            string switched = Site.Instance.Get("Modules.aspx", "module=News", "admin", list.Body, Field(list.Body, "providersList"), "Corporate_News").Location;
            // Switches back to News from a page with no DataProvider in its query; the News items
            // and the create link return.
            Answer back = Open(Site.Instance.Get("Modules.aspx", switched.Split('?')[1], "admin", Open(switched).Body, Field(list.Body, "providersList"), "News").Location);
            Assert.Contains("Tagged " + id, back.Body);
            Assert.Contains("Create a news item", back.Body);

            // The next postback, sent where the page's form posts, acts on the chosen provider in the open view.
            Answer chosen = Site.Instance.Get("Modules.aspx", Link(list.Body, "Categories").Split('?')[1], "admin", categories.Body, Field(categories.Body, "providersList"), "Corporate_News");
            // The postback may answer with a redirect or with the page itself; both are handled.
            chosen = chosen.Location != null ? Open(chosen.Location) : chosen;
            // Takes the HTML-decoded query of the form's action, the part after '?', so the next
            // post goes where the browser would send it.
            string action = WebUtility.HtmlDecode(Regex.Match(chosen.Body, "<form[^>]*action=\"[^\"?]*\\?([^\"]*)\"").Groups[1].Value);
            // Adds a category while Corporate_News is chosen in the selector.
            Answer board = Site.Instance.Get("Modules.aspx", action, "admin", chosen.Body, Field(chosen.Body, "providersList"), "Corporate_News",
                Field(chosen.Body, "Name"), "Board" + id, Field(chosen.Body, "Add"), "Add");
            Assert.Contains("Board" + id, Open(board.Location).Body);
            // The category went to Corporate_News only; the News categories page does not list it.
            Assert.DoesNotContain("Board" + id, Open(Link(list.Body, "Categories")).Body);
        }
    }

    /// <summary>
    /// The provider rules of the back office, on the providers of App.config (Corporate_News lacks View), run in an
    /// application domain of their own so that the rights and personal values they set reach no other test.
    /// </summary>
    public class ProviderRulesTests
    {
        [Fact]
        public void SelectorOffersViewableProvidersAndDefaultIsPersonalThenConfiguredThenFirstViewable()
        {
            // Reuses the current setup so the new domain reads the same App.config providers.
            AppDomain domain = AppDomain.CreateDomain("rules", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // CreateInstanceAndUnwrap returns a proxy; every call on it runs inside the other
                // domain.
                Rules rules = (Rules)domain.CreateInstanceAndUnwrap(typeof(Rules).Assembly.FullName, typeof(Rules).FullName);
                Assert.Equal(new string[] { "News" }, rules.Names());
                // Personal value Corporate_News, View on both: the personal value wins.
                Assert.Equal("Corporate_News", rules.Default("Corporate_News", CrudRights.View, CrudRights.View));
                // Personal value Corporate_News without View on it: falls back to the configured
                // News.
                Assert.Equal("News", rules.Default("Corporate_News", CrudRights.View, 0));
                Assert.Equal("News", rules.Default(string.Empty, CrudRights.View, CrudRights.View));
                // No personal value and no rights on News: the first viewable provider,
                // Corporate_News.
                Assert.Equal("Corporate_News", rules.Default(string.Empty, 0, CrudRights.View));
                // Neither provider viewable: an empty name.
                Assert.Equal(string.Empty, rules.Default(string.Empty, 0, 0));
            }
            finally
            {
                // Unloading the domain discards the personal value and rights the calls set.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Calls the panel's provider rules inside the rules' domain.</summary>
        public sealed class Rules : MarshalByRefObject
        {
            /// <summary>Gets the names the selector offers.</summary>
            public string[] Names() => new Panel().Names;

            /// <summary>Gets the default provider with a personal value and the rights granted on both providers.</summary>
            public string Default(string personal, int newsRights, int corporateRights)
            {
                // The personal value and the rights are set before the panel is built, because the
                // panel reads them.
                PersonalizationManager.DefaultInstance.SaveModuleValue("defaultProvider", "News", personal);
                ContentManager.Providers["News"].Permissions.GrantedRights = newsRights;
                ContentManager.Providers["Corporate_News"].Permissions.GrantedRights = corporateRights;
                return new Panel().Default;
            }
        }

        /// <summary>Opens the panel's provider rules.</summary>
        private sealed class Panel : NewsControlPanel
        {
            /// <summary>
            /// Exposes the panel's inherited provider methods to the test.
            /// </summary>
            public string[] Names => this.GetProviderNames();

            public string Default => this.GetDefaultProviderName();
        }
    }
}
