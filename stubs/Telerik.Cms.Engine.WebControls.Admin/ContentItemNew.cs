// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office form for a new content item: the template's field controls (see <see cref="ContentForm"/>),
    /// its "Save" button, which saves the item and shows its preview, and its "ListLink".
    /// </summary>
    /// <typeparam name="T">The type of the items view that shows this view.</typeparam>
    public abstract class ContentItemNew<T> : ViewModeControl<T>
        where T : Control
    {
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
        /// Gives the controls of a new form their starting values; the stand-in sets none of its own.
        /// </summary>
        /// <param name="viewContainer">The container the layout template was instantiated in.</param>
        protected virtual void InitializeControls(Control viewContainer)
        {
        }

        /// <summary>
        /// Loads the layout template, gives its controls their starting values on first load, and handles saving.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            if (!this.Page.IsPostBack)
            {
                this.InitializeControls(this.Container);
            }

            this.SetLink("ListLink", this.GetListCommand());
            this.Container.GetControl<IButtonControl>("Save", true).Click += delegate
            {
                ContentProviderBase provider = ContentForm.ManagerOf(this).Provider;
                ContentItem item = provider.CreateContent();
                ContentForm.Read(this.Container, item);
                provider.SaveContent(item);
                this.Context.Response.Redirect(this.GetPreviewCommand(item.ID));
            };
        }
    }
}
