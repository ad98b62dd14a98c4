// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Security.Permissions;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office editor of the item the view's argument names: the template's field controls (see
    /// <see cref="ContentForm"/>), its "Save" button, which demands Modify, saves and shows the preview, and its
    /// "PreviewLink", "HistoryLink" and "ListLink".
    /// </summary>
    /// <typeparam name="T">The type of the items view that shows this view.</typeparam>
    public abstract class ContentItemEdit<T> : ViewModeControl<T>
        where T : Control
    {
        /// <summary>
        /// Gets the control of the template that holds the item's name.
        /// </summary>
        protected abstract ITextControl ContentName { get; }

        /// <summary>
        /// Gets the command that opens an item in the editor.
        /// </summary>
        /// <param name="itemId">The id of the item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetEditCommand(Guid itemId);

        /// <summary>
        /// Gets the command that shows the history of an item.
        /// </summary>
        /// <param name="itemId">The id of the item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetHistoryCommand(Guid itemId);

        /// <summary>
        /// Gets the command that shows the preview of an item.
        /// </summary>
        /// <param name="itemId">The id of the item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetPreviewCommand(Guid itemId);

        /// <summary>
        /// Gets the command that shows the list of items.
        /// </summary>
        /// <returns>The view command.</returns>
        protected abstract string GetListCommand();

        /// <summary>
        /// Fails the request unless the current user has a right on the provider.
        /// </summary>
        /// <param name="right">The requested right.</param>
        protected abstract void DemandPermission(int right);

        /// <summary>
        /// Fails the request unless the current user has a right on an item.
        /// </summary>
        /// <param name="right">The requested right.</param>
        /// <param name="currState">The item.</param>
        protected abstract void DemandPermission(int right, IContent currState);

        /// <summary>
        /// Checks whether the current user has a right on an item.
        /// </summary>
        /// <param name="right">The requested right.</param>
        /// <param name="currState">The item.</param>
        /// <returns>True when the right is granted.</returns>
        protected abstract bool CheckPermission(int right, IContent currState);

        /// <summary>
        /// Checks whether the current user has rights on the item with an id.
        /// </summary>
        /// <param name="contentOwnerId">The id of the item.</param>
        /// <param name="requestRights">The requested rights.</param>
        /// <returns>True when the rights are granted.</returns>
        public abstract bool CheckPermission(Guid contentOwnerId, int requestRights);

        /// <summary>
        /// Fills the layout template with the item, on first load, and handles saving.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            ContentItem item = ContentForm.Requested(this, this.ViewParameter);
            if (!this.Page.IsPostBack)
            {
                ContentForm.Show(this.Container, item);
            }

            this.SetLink("PreviewLink", this.GetPreviewCommand(item.ID));
            this.SetLink("HistoryLink", this.GetHistoryCommand(item.ID));
            this.SetLink("ListLink", this.GetListCommand());
            this.Container.GetControl<IButtonControl>("Save", true).Click += delegate
            {
                this.DemandPermission(CrudRights.Modify, item);
                ContentForm.Read(this.Container, item);
                ContentForm.ManagerOf(this).Provider.SaveContent(item);
                this.Context.Response.Redirect(this.GetPreviewCommand(item.ID));
            };
        }
    }
}
