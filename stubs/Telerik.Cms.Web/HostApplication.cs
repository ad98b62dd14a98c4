// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web;
using Telerik.Cms.Web.UI;

namespace Telerik.Cms.Web
{
    /// <summary>
    /// The site's application: serves the modules' embedded templates to ASP.NET's parser.
    /// </summary>
    public class HostApplication : HttpApplication
    {
        /// <summary>
        /// Registers the embedded template provider when the application starts.
        /// </summary>
        protected void Application_Start(object sender, EventArgs e)
        {
            EmbeddedTemplateProvider.Register();
        }
    }
}
