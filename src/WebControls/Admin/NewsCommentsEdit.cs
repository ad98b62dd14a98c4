using System;
using Telerik.Cms.Engine.WebControls.Admin;

namespace Telerik.News.WebControls.Admin
{
    /// <summary>
    /// Backend user control which provides semi-WYSIWYG editing capabilities. Inherits from the generic comments editor
    /// </summary>
    /// <seealso cref="Telerik.News.NewsManager"/>
    public class NewsCommentsEdit : CommentsEdit<NewsCommentsView>
    {
        private const string NewsCommentsEditTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.CommentsEdit.ascx";
        
        /// <summary>
        /// Gets or sets the path to the user control markup to be used as layout template. See ascx files in ~Backend/ControlTemplates
        /// </summary>
        /// <returns>Returns the virtual path to the markup.</returns>
        [WebSysTemplate(NewsCommentsEditTemplateName, "NewsCommentsView_NewsCommentsEdit_Desc", "/News", false, "2009-01-28")]
        public override string LayoutTemplatePath
        {
            get
            {
                return base.LayoutTemplatePath;
            }
            set
            {
                base.LayoutTemplatePath = value;
            }
        }

        /// <summary>
        /// Names the embedded template used when LayoutTemplatePath is not set.
        /// </summary>
        protected override string LayoutTemplateName
        {
            get { return NewsCommentsEditTemplateName; }
        }

        /// <summary>
        /// Builds a command that opens the news item owning the comment, reached through the
        /// control panel, the items view and then the item preview.
        /// </summary>
        protected override string GetParentItemCommand(string commentParentId)
        {
            return CreateRootViewCommand(commentParentId, new Type[] { typeof(NewsControlPanel), typeof(NewsItemsView), typeof(NewsItemPreview) });
        }

        /// <summary>
        /// Cancel leaves the editor and goes back to the comments view under the news control
        /// panel.
        /// </summary>
        protected override string GetCancelCommand()
        {
            return CreateRootViewCommand(new Type[] { typeof(NewsControlPanel), typeof(NewsCommentsView) });
        }

        /// <summary>
        /// After a save the host switches to the comments list and shows the message there; null
        /// means no item id is passed.
        /// </summary>
        protected override void RedirectOnSave(string message)
        {
            NavigateHostCommand<NewsCommentsList>(null, message);
        }
    }
}
