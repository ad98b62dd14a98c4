/*
 * Wires a news-specific admin panel into the generic content control panel, with a single command
 * panel. On the first request, CreateChildControls takes the provider and an item id from the
 * query string, builds a NewsManager for that provider and, for a valid id, switches to edit mode
 * before the base builds its children. Every permission override is answered by that NewsManager,
 * so CreateChildControls has to have run before any of them is called.
 */
using System;
using System.Web.UI;
using Telerik.Cms.Engine.Security;
using Telerik.Cms.Engine;
using Telerik.Cms.Engine.WebControls.Admin;
using Telerik.News.Resources;
using Telerik.Security.Permissions;
using Telerik.Web;
using Telerik.Web.UI;
using Telerik.Cms.Web.UI;
using Telerik.News.Configuration;

namespace Telerik.News.WebControls.Admin
{
    [System.ComponentModel.ToolboxItem(false)]
    [Obsolete("This control is obsolete. Please use NewsControlPanel instead.")]
    public class ControlPanel : Cms.Engine.WebControls.Admin.ControlPanel
    {
        /// <summary>
        /// Assigned only in CreateChildControls and rebuilt whenever the provider name it was made
        /// for differs from ProviderName.
        /// </summary>
        private NewsManager newsManager;

        public ControlPanel() : base()
        {
            // The panel gets exactly one command panel, which is handed this control as its owner.
            this.commandPnls = new ICommandPanel[] { new CommandPanel(this) };
        }

        public override string Title
        {
            get
            {
                // Worked out once and then cached, so later provider changes do not alter a
                // non-empty title.
                if (string.IsNullOrEmpty(titleImpl))
                {
                    // Uses the configured default news provider when no provider is set, then
                    // turns underscores into spaces, so "Company_News" becomes "Company News".
                    titleImpl = string.IsNullOrEmpty(ProviderName) ?
                        NewsManager.DefaultContentProvider : ProviderName;
                    titleImpl = titleImpl.Replace('_',' ');
                }
                return titleImpl;
            }
        }

        protected override void CreateChildControls()
        {

            // Only the first request reads the query string; on postback ProviderName keeps
            // whatever state the base holds.
            if (!Page.IsPostBack && !string.IsNullOrEmpty(Page.Request.QueryString["provider"]))
            {
                ProviderName = Page.Request.QueryString["provider"];
            }
            // Comparing provider names keeps the manager in step with the current provider, for
            // example after a "provider" query value is applied above.
            if (newsManager == null || newsManager.SettingsElement.ProviderName != ProviderName)
            {
                newsManager = new NewsManager(ProviderName);
            }

            if (Page != null && !Page.IsPostBack)
            {
                // An "Id" that is not a valid Guid is swallowed by the catches below and leaves
                // guid empty, so the panel stays in its default mode instead of failing.
                String itemGuid = Page.Request.QueryString["Id"];
                if (!string.IsNullOrEmpty(itemGuid))
                {
                    Guid guid = Guid.Empty;
                    try
                    {
                        guid = new Guid(itemGuid);
                    } catch(FormatException) 
                    { }
                    catch (OverflowException)
                    { }
                    // An all-zero Guid is treated the same as no id.
                    if (guid != Guid.Empty)
                    {
                        this.itemId = guid;
                        Mode = Modes.Edit;
                    }                                   
                }

            }
            
            // Called last so that the base builds its children after the provider, itemId and Mode
            // set above.
            base.CreateChildControls();

        }

        protected override Telerik.Cms.Engine.Security.GlobalPermissions GetPermissions()
        {
            // Like all the permission overrides below, this passes straight through to the current
            // provider's NewsManager.
            return newsManager.Permissions;
        }

        protected override Telerik.Cms.Engine.Security.GlobalPermission GetPermission()
        {
            return newsManager.GetPermission();
        }


        protected override Telerik.Cms.Engine.Security.GlobalPermission GetPermission(int requestRights)
        {
            return newsManager.GetPermission(requestRights);
        }

        protected override Telerik.Cms.Engine.Security.GlobalPermission GetPermission(Guid contentOwnerId)
        {
            return newsManager.GetPermission(contentOwnerId);
        }



        protected override Telerik.Cms.Engine.Security.GlobalPermission GetPermission(Guid contentOwnerId, int requestRights)
        {
            return newsManager.GetPermission(contentOwnerId, requestRights);
        }

        protected override Telerik.Cms.Engine.Security.GlobalPermission GetPermission(IContent contentOwner)
        {
            return newsManager.GetPermission(contentOwner);
        }

        protected override Telerik.Cms.Engine.Security.GlobalPermission GetPermission(IContent contentOwner, int requestRights)
        {
            return newsManager.GetPermission(contentOwner, requestRights);
        }
    }
}
