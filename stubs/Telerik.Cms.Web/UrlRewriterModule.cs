// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web;
using Telerik.Cms.Configuration;
using Telerik.Cms.Engine;
using Telerik.Web;

namespace Telerik.Cms.Web
{
    /// <summary>The host's URL rewriting: a path the configured IUrlRewriterService resolves shows its item at the item's URL.</summary>
    public class UrlRewriterModule : IHttpModule
    {
        private IUrlRewriterService service;

        /// <summary>Creates the service named by the host's "urlRewriter" and handles each request's start.</summary>
        public void Init(HttpApplication application)
        {
            this.service = (IUrlRewriterService)Activator.CreateInstance(Type.GetType(HostSection.Current.UrlRewriter, true));
            application.BeginRequest += this.Rewrite;
        }

        /// <summary>Does nothing.</summary>
        public void Dispose()
        {
        }

        /// <summary>Asks the service for each part of the path after a '/' (the page comes before the part it built).</summary>
        private void Rewrite(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            string path = context.Request.Path;
            for (int i = path.IndexOf('/'); i >= 0; i = path.IndexOf('/', i + 1))
            {
                IUrlRewriteData data = this.service.GetUrlData(path.Substring(i + 1));
                if (data == null)
                {
                    continue;
                }

                foreach (ContentProviderBase provider in ContentManager.Providers.Values)
                {
                    IContent item = provider.GetContent(data.ID);
                    if (item != null)
                    {
                        context.RewritePath(item.UrlWithExtension, false);
                        return;
                    }
                }
            }
        }
    }
}
