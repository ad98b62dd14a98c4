/*
 * Front-end archive control for news items. It supplies the news item and provider keys and falls
 * back to the default news provider. The chosen provider name is kept in ViewState so that it
 * survives postbacks.
 */
using System.Web.UI;
using Telerik.Cms.Engine.WebControls;
using Telerik.News.Resources;
using Telerik.Web;
using Telerik.Utilities;

namespace Telerik.News.WebControls
{
    /// <summary>
    /// Responsible for rendering News archive of news items
    /// </summary>
    [ToolboxData("<{0}:NewsArchive runat=\"server\"></{0}:NewsArchive>")]
    public class NewsArchive : ContentArchive
    {
        
        private const string NewsArchiveTemplateName = "Telerik.News.Resources.ControlTemplates.Frontend.ArchiveTemplate.ascx";

        /// <summary>
        /// Both keys come from NewsManager, which ties this archive to news content and not to
        /// other generic content.
        /// </summary>
        public override string ContentItemKey
        {
            get { return NewsManager.NewsItemKey; }
        }

        public override string ContentProviderKey
        {
            get { return NewsManager.NewsProviderKey; }
        }

        protected override string GetDefaultContentProvider()
        {
            return NewsManager.DefaultContentProvider;
        }

        public override string ProviderName
        {
            get
            {
                // Returns the value stored in ViewState, or the default news provider when none
                // has been set.
                object providerNameObject = this.ViewState["ProviderName"];
                if(providerNameObject!=null)
                {
                    return (string)providerNameObject;
                }
                return NewsManager.DefaultContentProvider;
            }
            set
            {
                this.ViewState["ProviderName"] = value;
            }
        }

        /// <summary>
        /// Overridden only to attach the template attribute; the value stays in the base.
        /// </summary>
        [WebSysTemplate(NewsArchiveTemplateName, "NewsArchive_Desc","/News",true,"2009-02-02")]
        public override string LayoutTemplatePath
        {
            get { return base.LayoutTemplatePath; }
            set { base.LayoutTemplatePath = value; }
        }

        public override string LayoutTemplateName
        {
            get { return NewsArchiveTemplateName; }
        }

    }
}
