/*
 * Defines two internal attributes that take a resource key and return localized text from the
 * module's Messages resources. It also registers Rss.js as an embedded web resource served as
 * JavaScript. WebSysDescriptionAttribute swaps its key for the localized text on the first read
 * and keeps it, while WebSysTemplate repeats the lookup on every read. Both report their base
 * attribute type as TypeId, so attribute collections that match on TypeId treat them as that base
 * attribute.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

using Telerik.Cms;
using Telerik.Cms.Configuration;
using Telerik.Cms.Engine;
using Telerik.Cms.Web.UI;
using Telerik.Framework.Web;
using Telerik.News.Configuration;
using Telerik.Rss;
using Telerik.Web;
using Telerik.Web.UI;

using Telerik.News.Resources;
using Telerik.Security.Permissions;

[assembly: WebResource("Telerik.News.Resources.Rss.js", "text/javascript")]

namespace Telerik.News
{
    /// <summary>
    /// Specifies url item-parameter caching mode.
    /// </summary>
    public enum UrlCacheMode
    {
        All = 0,
        Active = 1,
        None = 2
    }

    [AttributeUsage(AttributeTargets.All)]
    internal class WebSysDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Set on the first Description read, so the resource lookup runs once and later reads
        /// return the stored text.
        /// </summary>
        private bool replaced;

        internal WebSysDescriptionAttribute(string key)
            : base(key)
        {
        }

        public override string Description
        {
            get
            {
                if (!this.replaced)
                {
                    this.replaced = true;
                    // Overwrites the key held in DescriptionValue, so from here on
                    // base.Description returns the localized text instead of the key.
                    this.DescriptionValue = Messages.ResourceManager.GetString(base.Description);
                }
                return base.Description;
            }
        }

        public override object TypeId
        {
            get
            {
                return typeof(DescriptionAttribute);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    internal class WebSysTemplate : EmbeddedTemplateAttribute
    {
        public WebSysTemplate(string resourceName, string description, string defaultExtPath, bool isFrontEnd, string lastModified)
            : base(resourceName, description, defaultExtPath, isFrontEnd, lastModified)
        { }

        public override string Description
        {
    	    get
            {
                return Messages.ResourceManager.GetString(base.Description);
            }
        }

        public override object TypeId
        {
    	    get
            {
                return typeof(EmbeddedTemplateAttribute);
            }
        }
    }

}
