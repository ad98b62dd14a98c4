/*
 * Loads the host's modules, finds the one named News, and checks its title, description, toolbox
 * entries and security roots.
 */
using System.Collections.Generic;
using Telerik.Cms.Configuration;
using Telerik.Cms.Web;
using Telerik.Web;
using Xunit;

namespace Telerik.News.Tests
{
    /// <summary>
    /// The host finds the module by name and reads what it offers.
    /// </summary>
    public class NewsModuleTests
    {
        [Fact]
        public void HostFindsTheModuleWithItsToolboxAndSecurityRoots()
        {
            IModule module = null;
            // Keeps the last loaded module named News.
            foreach (IModule loaded in HostSection.LoadModules())
            {
                if (loaded.Name == "News")
                {
                    module = loaded;
                }
            }

            Assert.NotNull(module);
            Assert.Equal("News", module.Title);
            Assert.False(string.IsNullOrEmpty(module.Description));
            List<string> tools = new List<string>();
            foreach (IToolboxItem item in module.Controls)
            {
                tools.Add(item.DisplayName + ": " + item.ControlType.Name);
                Assert.False(string.IsNullOrEmpty(item.Description));
            }
            // Exactly two toolbox entries, in this order, each as display name and control type
            // name.
            Assert.Equal(new string[] { "News View: NewsView", "News Archive: NewsArchive" }, tools);
            // With a null argument, no toolbox controls are created.
            Assert.Empty(module.CreateToolBoxControls(null));

            SecuredModule secured = (SecuredModule)module;
            // One security root per configured provider, News first; the module's SecurityRoot is
            // the News one.
            Assert.Equal(new string[] { "News", "Corporate_News" }, new List<string>(secured.SecurityRoots.Keys).ToArray());
            Assert.Same(secured.SecurityRoots["News"], secured.SecurityRoot);
        }
    }
}
