// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office history of the item the view's argument names: the template's "Versions" gets the table of
    /// its saved versions; its "EditLink", "PreviewLink" and "ListLink".
    /// </summary>
    /// <typeparam name="T">The type of the items view that shows this view.</typeparam>
    public abstract class ContentItemHistory<T> : ViewModeControl<T>
        where T : Control
    {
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
        /// Gets the command that shows the list of items.
        /// </summary>
        /// <returns>The view command.</returns>
        protected abstract string GetListCommand();

        /// <summary>
        /// Gets the command that shows the preview of an item.
        /// </summary>
        /// <param name="itemId">The id of the item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetPreviewCommand(Guid itemId);

        /// <summary>
        /// Fills the layout template.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            ContentItem item = ContentForm.Requested(this, this.ViewParameter);
            ContentProviderBase provider = ContentForm.ManagerOf(this).Provider;
            Table table = ContentForm.Table(provider, provider.GetVersions(item.ID), new string[] { "Version", "Modified" }, version => new object[] { version.Version, version.DateModified });
            this.Container.GetControl<Control>("Versions", true).Controls.Add(table);
            this.SetLink("EditLink", this.GetEditCommand(item.ID));
            this.SetLink("PreviewLink", this.GetPreviewCommand(item.ID));
            this.SetLink("ListLink", this.GetListCommand());
        }
    }
}
