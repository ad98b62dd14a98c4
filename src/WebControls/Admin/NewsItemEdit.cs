/*
 * Edit view for a single news item. It loads its layout from an embedded template and builds links
 * to the sibling edit, history, preview and list views as host commands carrying the item id. It
 * sends every permission check and demand to the host panel's NewsManager, so rights follow the
 * provider currently selected there.
 */
using System;
using Telerik.Cms.Engine.WebControls.Admin;
using Telerik.News.Resources;
using Telerik.Cms.Web.UI;
using System.Web.UI;
using Telerik.Security.Permissions;

namespace Telerik.News.WebControls.Admin
{
    public class NewsItemEdit : ContentItemEdit<NewsItemsView>
    {
        public const string NewsItemEditTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.NewsItemEdit.ascx";

        [WebSysTemplate(NewsItemEditTemplateName, "NewsItemsView_EditTemplate_Desc", "/News/", false, "2009-01-13")]
        public override string LayoutTemplatePath
        {
            get { return base.LayoutTemplatePath; }
            set { base.LayoutTemplatePath = value; }
        }

        protected override string LayoutTemplateName { get { return NewsItemEditTemplateName; } }

        /// <summary>
        /// The news template's "Title" control is the one used as the content name.
        /// </summary>
        protected override ITextControl ContentName
        {
            get { return Container.GetControl<ITextControl>("Title", true); }
        }

        /// <summary>
        /// Each command below names the target view type and passes the Guid as a string argument;
        /// the list command takes no argument.
        /// </summary>
        protected override string GetEditCommand(Guid itemId)
        {
            return CreateHostViewCommand<NewsItemEdit>(itemId.ToString());
        }

        protected override string GetHistoryCommand(Guid itemId)
        {
            return CreateHostViewCommand<NewsItemHistory>(itemId.ToString());
        }

        protected override string GetPreviewCommand(Guid itemId)
        {
            return CreateHostViewCommand<NewsItemPreview>(itemId.ToString());
        }

        protected override string GetListCommand()
        {
            return CreateHostViewCommand<NewsItemsList>();
        }

        protected override void DemandPermission(int right)
        {
            // Demands the right globally for the provider, without reference to a particular item.
            Host.NewsManager.GetPermission(right).Demand();
        }

        protected override void DemandPermission(int right, Cms.Engine.IContent currState)
        {
            // Item-scoped demand: the permission is built from the item's current state together
            // with the requested right.
            Host.NewsManager.GetPermission(currState, right).Demand();
        }

        protected override bool CheckPermission(int right, Cms.Engine.IContent currState)
        {
            // Returns a bool instead of demanding; the right is passed to CheckDemand, not to
            // GetPermission.
            return Host.NewsManager.GetPermission(currState).CheckDemand(right);
        }

        public override bool CheckPermission(Guid contentOwnerId, int requestRights)
        {
            // Owner-scoped check by id, with the rights folded into the permission before
            // CheckDemand.
            return Host.NewsManager.GetPermission(contentOwnerId, requestRights).CheckDemand();
        }
    }
}
