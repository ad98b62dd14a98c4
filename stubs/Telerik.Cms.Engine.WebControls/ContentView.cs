// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Cms.Web.UI;

namespace Telerik.Cms.Engine.WebControls
{
    /// <summary>
    /// A public-site control that shows the content items of a provider: a list, or one item.
    /// </summary>
    public abstract class ContentView : CompositeControl
    {
        private readonly List<IMetaSearchInfo> filters = new List<IMetaSearchInfo>();
        private ContentManager manager;
        private string managerProviderName;

        /// <summary>
        /// Gets or sets the name of the provider whose items are shown; when empty, <see cref="GetDefaultContentProvider"/> is used.
        /// </summary>
        public virtual string ProviderName
        {
            get { return (string)this.ViewState["ProviderName"]; }
            set { this.ViewState["ProviderName"] = value; }
        }

        /// <summary>
        /// Gets or sets the virtual path of the template of the item list; when empty, the embedded <see cref="ItemListTemplateName"/> is used.
        /// </summary>
        public virtual string ItemListTemplatePath
        {
            get { return (string)this.ViewState["ItemListTemplatePath"]; }
            set { this.ViewState["ItemListTemplatePath"] = value; }
        }

        /// <summary>
        /// Gets or sets the virtual path of the template of a single item; when empty, the embedded <see cref="SingleItemTemplateName"/> is used.
        /// </summary>
        public virtual string SingleItemTemplatePath
        {
            get { return (string)this.ViewState["SingleItemTemplatePath"]; }
            set { this.ViewState["SingleItemTemplatePath"] = value; }
        }

        /// <summary>
        /// Gets or sets the filter expression that selects the items shown.
        /// </summary>
        public virtual string FilterExpression
        {
            get { return (string)this.ViewState["FilterExpression"]; }
            set { this.ViewState["FilterExpression"] = value; }
        }

        /// <summary>
        /// Gets or sets the query key that names a single item to show.
        /// </summary>
        public virtual string ContentItemKey
        {
            get { return (string)this.ViewState["ContentItemKey"]; }
            set { this.ViewState["ContentItemKey"] = value; }
        }

        /// <summary>
        /// Gets or sets the query key that names a category to filter by.
        /// </summary>
        public virtual string CategoryKey
        {
            get { return (string)this.ViewState["CategoryKey"]; }
            set { this.ViewState["CategoryKey"] = value; }
        }

        /// <summary>
        /// Gets or sets the query key that names a tag to filter by.
        /// </summary>
        public virtual string TagItemKey
        {
            get { return (string)this.ViewState["TagKey"]; }
            set { this.ViewState["TagKey"] = value; }
        }

        /// <summary>
        /// Gets or sets the query key that names the provider of a single item.
        /// </summary>
        public virtual string ContentProviderKey
        {
            get { return (string)this.ViewState["ContentProviderKey"]; }
            set { this.ViewState["ContentProviderKey"] = value; }
        }

        /// <summary>
        /// Gets or sets the name of the embedded template of the item list.
        /// </summary>
        public virtual string ItemListTemplateName
        {
            get { return (string)this.ViewState["ItemListTemplateName"]; }
            set { this.ViewState["ItemListTemplateName"] = value; }
        }

        /// <summary>
        /// Gets or sets the name of the embedded template of a single item.
        /// </summary>
        public virtual string SingleItemTemplateName
        {
            get { return (string)this.ViewState["SingleItemTemplateName"]; }
            set { this.ViewState["SingleItemTemplateName"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether visitors may comment on a single item.
        /// </summary>
        public virtual bool AllowComments
        {
            get
            {
                object value = this.ViewState["AllowComments"];
                return value != null && (bool)value;
            }

            set
            {
                this.ViewState["AllowComments"] = value;
            }
        }

        /// <summary>
        /// Gets the content manager of the provider whose items are shown.
        /// </summary>
        protected ContentManager Manager
        {
            get
            {
                string providerName = this.ProviderNameImpl;
                if (this.manager == null || this.managerProviderName != providerName)
                {
                    this.manager = new ContentManager(providerName);
                    this.managerProviderName = providerName;
                }

                return this.manager;
            }
        }

        /// <summary>
        /// Gets the name of the provider in use: <see cref="ProviderName"/>, otherwise <see cref="GetDefaultContentProvider"/>.
        /// </summary>
        protected string ProviderNameImpl
        {
            get
            {
                string providerName = this.ProviderName;
                return string.IsNullOrEmpty(providerName) ? this.GetDefaultContentProvider() : providerName;
            }
        }

        /// <summary>
        /// Gets the day whose items are shown, from the "CurrentDate" query value (yyyy-MM-dd), or null.
        /// </summary>
        protected DateTime? CurrentDate
        {
            get { return this.GetQueryDate("CurrentDate"); }
        }

        /// <summary>
        /// Gets the start of the month whose items are shown, from the "DateFrom" query value (yyyy-MM-dd), or null.
        /// </summary>
        protected DateTime? DateFrom
        {
            get { return this.GetQueryDate("DateFrom"); }
        }

        /// <summary>
        /// Gets the search conditions added through a <see cref="Telerik.Cms.Engine.ContentViewFiltering.ContentFilterBuilder"/>.
        /// </summary>
        internal IList<IMetaSearchInfo> Filters
        {
            get { return this.filters; }
        }

        /// <summary>
        /// Gets the name of the provider used when <see cref="ProviderName"/> is empty.
        /// </summary>
        /// <returns>The provider name.</returns>
        protected abstract string GetDefaultContentProvider();

        /// <summary>
        /// Shows an item's meta data in the controls of its template: each text control whose ID is a meta key gets that value.
        /// </summary>
        /// <param name="itemContainer">The container the item's template was instantiated in.</param>
        /// <param name="contentItem">The item.</param>
        protected virtual void SetItemMetadata(Control itemContainer, IContent contentItem)
        {
            foreach (IMetaInfo metaInfo in this.Manager.MetaKeys.Values)
            {
                ITextControl textControl = this.FindContentViewControl(metaInfo.Key, itemContainer) as ITextControl;
                if (textControl != null)
                {
                    object value = contentItem.GetMetaData(metaInfo.Key);
                    textControl.Text = value != null ? Convert.ToString(value, CultureInfo.CurrentCulture) : string.Empty;
                }
            }
        }

        /// <summary>
        /// Creates the search conditions that select the items shown: those added through a content filter builder.
        /// </summary>
        /// <returns>The search conditions.</returns>
        protected virtual IMetaSearchInfo[] CreateFilter()
        {
            return this.filters.ToArray();
        }

        /// <summary>
        /// Adds the search conditions asked for by older properties of the control; the stand-in has no such properties, so it adds none.
        /// </summary>
        protected virtual void BuildFilterFromLegacyProperties()
        {
        }

        /// <summary>
        /// Finds a control of an item's template by ID, searching all descendants.
        /// </summary>
        /// <param name="key">The ID of the control, usually a meta key.</param>
        /// <param name="container">The container the template was instantiated in.</param>
        /// <returns>The control, or null when there is none.</returns>
        protected Control FindContentViewControl(string key, Control container)
        {
            return ControlUtils.FindDescendant(container, key);
        }

        /// <summary>
        /// Reads a date (yyyy-MM-dd) from the query string.
        /// </summary>
        private DateTime? GetQueryDate(string key)
        {
            HttpContext context = this.Context;
            string value = context != null ? context.Request.QueryString[key] : null;
            DateTime date;
            if (!string.IsNullOrEmpty(value) && DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }

            return null;
        }
    }
}
