using System;
using Telerik.Cms.Engine.WebControls.Admin;

namespace Telerik.News.WebControls.Admin
{
	/// <summary>
	/// Backend user control for displaying News comments. Inherits from the generic comments viewer.
	/// </summary>
	public class NewsCommentsList : CommentsList<NewsCommentsView>
	{
        private const string NewsCommentsListTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.CommentsList.ascx";
        
        /// <summary>
        /// Gets or sets the path to the user control markup to be used as layout template. See ascx files in ~Backend/ControlTemplates
        /// </summary>
        /// <returns>Returns the virtual path to the markup.</returns>
        [WebSysTemplate(NewsCommentsListTemplateName, "NewsCommentsView_NewsCommentsList_Desc", "/News", false, "2009-01-28")]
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
        /// Embedded template used when no layout path is set.
        /// </summary>
        protected override string LayoutTemplateName
        {
            get { return NewsCommentsListTemplateName; }
        }

		/// <summary>
		/// Edit opens the news comments editor in the same host, passing the comment id.
		/// </summary>
		protected override string GetEditCommentCommand(string commentId)
		{
			return CreateHostViewCommand<NewsCommentsEdit>(commentId);
		}

		/// <summary>
		/// Opens the commented news item through the control panel, items view and item preview, in
		/// that order.
		/// </summary>
		protected override string GetParentItemCommand(string commentParentId)
		{
			return CreateRootViewCommand(commentParentId, new Type[] { typeof(NewsControlPanel), typeof(NewsItemsView), typeof(NewsItemPreview) });
		}
	}
}
