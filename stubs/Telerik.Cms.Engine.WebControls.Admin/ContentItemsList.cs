// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Security.Permissions;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office list of the content items of a provider: the template's "Items" gets the table of the
    /// items with their edit and preview links, its "NewItem" link shows only with the Create right. An argument
    /// "Field=value" ("Tags=tag" for a tag) lists only the items whose field has that value; an item's id, with no
    /// view named, opens the item's edit link.
    /// </summary>
    /// <typeparam name="T">The type of the items view that shows this view.</typeparam>
    public abstract class ContentItemsList<T> : ViewModeControl<T>
        where T : Control
    {
        /// <summary>
        /// Gets the content manager whose items are listed.
        /// </summary>
        public abstract ContentManager Manager { get; }

        /// <summary>
        /// Gets the name of the provider whose items are listed.
        /// </summary>
        public abstract string ProviderName { get; }

        /// <summary>
        /// Gets the URL that opens an item in the editor; "{#ID#}" (URL-encoded) stands for the item's id.
        /// </summary>
        public abstract string ItemEditUrl { get; }

        /// <summary>
        /// Gets the URL that shows the preview of an item; "{#ID#}" (URL-encoded) stands for the item's id.
        /// </summary>
        public abstract string ItemViewUrl { get; }

        /// <summary>
        /// Gets the command that opens the form for a new item.
        /// </summary>
        /// <returns>The view command.</returns>
        protected abstract string GetNewItemCommand();

        /// <summary>
        /// Gets the command that shows the preview of an item.
        /// </summary>
        /// <param name="itemId">The id of the item.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetPreviewItemCommand(Guid itemId);

        /// <summary>
        /// Gets the command that shows the list filtered by an expression.
        /// </summary>
        /// <param name="filter">The filter expression.</param>
        /// <returns>The view command.</returns>
        protected abstract string GetFilterListCommand(string filter);

        /// <summary>
        /// Checks whether the current user has a right on the provider.
        /// </summary>
        /// <param name="right">The requested right.</param>
        /// <returns>True when the right is granted.</returns>
        protected abstract bool CheckPermission(int right);

        /// <summary>
        /// Shows the "NewItem" link only with the Create right, whatever state a postback restored.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            this.EnsureChildControls();
            this.Container.GetControl<HyperLink>("NewItem", true).Visible = this.CheckPermission(CrudRights.Create);
        }

        /// <summary>
        /// Fills the layout template.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            HyperLink newItem = this.Container.GetControl<HyperLink>("NewItem", true);
            newItem.NavigateUrl = this.GetNewItemCommand();
            string Url(string pattern, Guid id) => pattern.Replace("{#ID#}", id.ToString()).Replace(HttpUtility.UrlEncode("{#ID#}"), id.ToString());
            Guid requested;
            if (ViewCommand.Query(this.Context, ViewCommand.ViewKey) == null && Guid.TryParse(this.ViewParameter, out requested) && this.Manager.Provider.GetContent(requested) != null)
            {
                this.Context.Response.Redirect(Url(this.ItemEditUrl, requested));
            }

            string[] filter = (this.ViewParameter ?? string.Empty).Split(new char[] { '=' }, 2);
            IEnumerable<ContentItem> items = this.Manager.GetContent().Cast<ContentItem>().Where(i => filter.Length < 2
                || (filter[0] == "Tags" ? i.Tags.Contains(filter[1]) : filter[1] == Convert.ToString(i.GetMetaData(filter[0]), CultureInfo.InvariantCulture)));
            Table table = ContentForm.Table(this.Manager.Provider, items, new string[] { "Owner", "Modified", string.Empty, string.Empty }, item => new object[]
            {
                item.Owner, item.DateModified, ContentForm.Link("Edit", Url(this.ItemEditUrl, item.ID)), ContentForm.Link("Preview", Url(this.ItemViewUrl, item.ID))
            });
            this.Container.GetControl<Control>("Items", true).Controls.Add(table);
        }
    }
}
