/*
 * Permissions view for news. It picks the workflow or plain embedded template according to whether
 * the host's current provider allows workflow.
 */
using Telerik.Cms.Engine.WebControls.Admin;
using Telerik.News.Resources;
using Telerik.Cms.Web.UI;

namespace Telerik.News.WebControls.Admin
{
    public class NewsPermissionsView : PermissionsView<NewsControlPanel>
    {
        public const string NewsPermissionsTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.PermissionsView.ascx";
        public const string NewsPermissionsWithWorkflowTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.PermissionsViewWorkflow.ascx";

        private string layoutTemplatePath;

        protected override string LayoutTemplateName
        {
            get 
	        {	 
		        // Read from the host's current provider each time, so the template follows
		        // provider changes.
		        if (Host.Manager.Provider.AllowWorkflow) {
                    return NewsPermissionsWithWorkflowTemplateName;
                }
                return NewsPermissionsTemplateName;
                
	        }
        }

        /// <summary>
        /// Unlike most views here, the path is kept in this control's own field and not forwarded
        /// to the base.
        /// </summary>
        [WebSysTemplate(NewsPermissionsTemplateName, "PermissionsView_Template_Desc", "/News/", false, "2008-11-27")]
        public override string LayoutTemplatePath
        {
            get
            {
                return this.layoutTemplatePath;
            }
            set
            {
                this.layoutTemplatePath = value;
            }
        }
    }
}
