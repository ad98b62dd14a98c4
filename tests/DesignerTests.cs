/*
 * Checks the designers on Editor.aspx by opening the page and posting it back with fields changed.
 * The view designer's provider choice hides items of the other provider. The list designer enables
 * the categories list, saves chosen categories, count and single-item page, and picks the page
 * through a dialog. Post maps short field names to full ones on the page it posts.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Telerik.News.Tests
{
    /// <summary>The designers in the example's page editor, Editor.aspx.</summary>
    public class DesignerTests
    {
        [Fact]
        public void ViewDesignerSetsTheProviderAndListDesignerTheListSettings()
        {
            string stamp = Guid.NewGuid().ToString("N").Substring(0, 8);
            BackOfficeTests.Create("Designed " + stamp, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
            // A first request with no query and no page renders the editor before anything is
            // posted.
            string page = Post(null, null);
            Assert.Contains("Designed " + stamp, page);
            Assert.DoesNotContain("Designed " + stamp, Post(null, page, "ProviderName", "Corporate_News"));

            Site.Instance.AddCategory("News", "A" + stamp);
            Site.Instance.AddCategory("News", "B" + stamp);
            page = Post("list=News", null);
            Assert.Contains(">A" + stamp + "</td>", page);
            // The categories list renders disabled until Categories is chosen as what to display.
            Assert.Matches("class=\"aspNetDisabled\"[^>]*id=\"[^\"]*categoriesList\"", page);
            page = Post("list=News", page, "DisplayedNews", "Categories");
            Assert.DoesNotMatch("class=\"aspNetDisabled\"[^>]*id=\"[^\"]*categoriesList\"", page);
            // Check boxes are named by category; Post maps each to the input inside the element
            // carrying that CategoryName.
            page = Post("list=News", page, "DisplayedNews", "Categories", "A" + stamp, "on", "B" + stamp, "on", "SaveButton", "Save");
            Assert.Contains("categories A" + stamp + ", B" + stamp + ",", page);
            page = Post("list=News", page, "DisplayedNews", "All", "SaveButton", "Save");
            // Choosing All clears the categories; the count shown is 10.
            Assert.Contains("categories , count 10,", page);
            // Select opens the picker with the chosen page already in a field whose name ends in
            // $value.
            page = Post("list=News", page, "NewsCount", "5", "SingleNewsPage", "~/One.aspx", "picker", "Select");
            Assert.Contains("count 5, single news page ~/One.aspx", page);
            Assert.Matches("value=\"~/One.aspx\" name=\"[^\"]*\\$value\"", page);
            // Names are regex fragments, hence the escaped '$'.
            page = Post("list=News", page, "\\$value", "~/Two.aspx", "\\$ok", "OK");
            Assert.Contains("single news page ~/Two.aspx", page);
            Assert.Contains("Edit news", page);
            // The Internal_News list shows no edit link.
            Assert.DoesNotContain("Edit news", Post("list=Internal_News", null));
        }

        /// <summary>Opens Editor.aspx, or posts its page with fields named by ID or, for a category's check box, by category.</summary>
        private static string Post(string query, string page, params string[] fields)
        {
            // Names sit at even indices. Each becomes the check box named by that category or else
            // the first field whose name ends with it, written back into the array. With no
            // fields, the page may be null.
            for (int i = 0; i < fields.Length; i += 2)
            {
                Match box = Regex.Match(page, "CategoryName=\"" + fields[i] + "\"><input [^>]*name=\"([^\"]*)\"");
                fields[i] = box.Success ? box.Groups[1].Value : Regex.Match(page, "name=\"([^\"]*" + fields[i] + ")\"").Groups[1].Value;
            }
            return Site.Instance.Get("Editor.aspx", query, "admin", page, fields).Body;
        }
    }
}
