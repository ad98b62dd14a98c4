// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Cms.Engine.ContentViewFiltering;
using Telerik.Cms.Web.UI;

namespace Telerik.Cms.Engine.WebControls
{
    /// <summary>
    /// A public-site control that shows the content items of a provider: a list, or the one item the query names.
    /// </summary>
    /// <remarks>
    /// The list template holds a <see cref="Repeater"/> with ID "ContentList"; in each of its items, and in the
    /// single item template, a control whose ID is a meta key shows that value (<see cref="SetItemMetadata"/>), an
    /// <see cref="ITextControl"/> "Content" the item's content, and a <see cref="HyperLink"/> "FullContent" links to the
    /// single item. An <see cref="ITextControl"/> whose text holds "{0" keeps that text as the value's format.
    /// </remarks>
    public abstract class ContentView : CompositeControl
    {
        private ContentManager manager;

        /// <summary>Gets or sets the name of the provider; when empty, <see cref="GetDefaultContentProvider"/> is used.</summary>
        public virtual string ProviderName
        {
            get { return (string)this.ViewState["ProviderName"]; }
            set { this.ViewState["ProviderName"] = value; }
        }

        /// <summary>Gets or sets the virtual path of the list template; when empty, the embedded <see cref="ItemListTemplateName"/> is used.</summary>
        public virtual string ItemListTemplatePath
        {
            get { return (string)this.ViewState["ItemListTemplatePath"]; }
            set { this.ViewState["ItemListTemplatePath"] = value; }
        }

        /// <summary>Gets or sets the virtual path of the single item template; when empty, the embedded <see cref="SingleItemTemplateName"/> is used.</summary>
        public virtual string SingleItemTemplatePath
        {
            get { return (string)this.ViewState["SingleItemTemplatePath"]; }
            set { this.ViewState["SingleItemTemplatePath"] = value; }
        }

        /// <summary>Gets or sets the conditions that select the listed items, as written by <see cref="ContentFilterBuilder"/>.</summary>
        public virtual string FilterExpression
        {
            get { return (string)this.ViewState["FilterExpression"]; }
            set { this.ViewState["FilterExpression"] = value; }
        }

        /// <summary>Gets or sets the order of the list; newest first by default.</summary>
        public virtual string SortExpression
        {
            get { return (string)this.ViewState["SortExpression"] ?? "Publication_Date DESC"; }
            set { this.ViewState["SortExpression"] = value; }
        }

        /// <summary>Gets or sets the query key that names a single item to show.</summary>
        public virtual string ContentItemKey
        {
            get { return (string)this.ViewState["ContentItemKey"]; }
            set { this.ViewState["ContentItemKey"] = value; }
        }

        /// <summary>Gets or sets the query key that names a category (its id or name) to filter the list by.</summary>
        public virtual string CategoryKey
        {
            get { return (string)this.ViewState["CategoryKey"]; }
            set { this.ViewState["CategoryKey"] = value; }
        }

        /// <summary>Gets or sets the query key that names a tag to filter the list by.</summary>
        public virtual string TagItemKey
        {
            get { return (string)this.ViewState["TagKey"]; }
            set { this.ViewState["TagKey"] = value; }
        }

        /// <summary>Gets or sets the query key that names the provider of a single item.</summary>
        public virtual string ContentProviderKey
        {
            get { return (string)this.ViewState["ContentProviderKey"]; }
            set { this.ViewState["ContentProviderKey"] = value; }
        }

        /// <summary>Gets or sets the resource name of the embedded list template.</summary>
        public virtual string ItemListTemplateName
        {
            get { return (string)this.ViewState["ItemListTemplateName"]; }
            set { this.ViewState["ItemListTemplateName"] = value; }
        }

        /// <summary>Gets or sets the resource name of the embedded single item template.</summary>
        public virtual string SingleItemTemplateName
        {
            get { return (string)this.ViewState["SingleItemTemplateName"]; }
            set { this.ViewState["SingleItemTemplateName"] = value; }
        }

        /// <summary>Gets or sets a value indicating whether a single item shows its comments and a form to add one (when its provider allows comments).</summary>
        public virtual bool AllowComments
        {
            get { return (bool?)this.ViewState["AllowComments"] ?? false; }
            set { this.ViewState["AllowComments"] = value; }
        }

        /// <summary>Gets the content manager of <see cref="ProviderNameImpl"/>.</summary>
        protected ContentManager Manager
        {
            get
            {
                if (this.manager == null || this.manager.Provider.Name != this.ProviderNameImpl)
                {
                    this.manager = new ContentManager(this.ProviderNameImpl);
                }

                return this.manager;
            }
        }

        /// <summary>Gets the provider in use: <see cref="ProviderName"/>, otherwise <see cref="GetDefaultContentProvider"/>.</summary>
        protected string ProviderNameImpl
        {
            get { return string.IsNullOrEmpty(this.ProviderName) ? this.GetDefaultContentProvider() : this.ProviderName; }
        }

        /// <summary>Gets the day whose items are listed, from the query's "CurrentDate" (yyyy-MM-dd), or null.</summary>
        protected DateTime? CurrentDate
        {
            get { return this.QueryDate("CurrentDate"); }
        }

        /// <summary>Gets the first day of the month whose items are listed, from the query's "DateFrom" (yyyy-MM-dd), or null.</summary>
        protected DateTime? DateFrom
        {
            get { return this.QueryDate("DateFrom"); }
        }

        /// <summary>Gets the provider used when <see cref="ProviderName"/> is empty.</summary>
        protected abstract string GetDefaultContentProvider();

        /// <summary>Gets the tag the control renders in.</summary>
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        /// <summary>
        /// Shows an item's meta data in its template: each <see cref="ITextControl"/> whose ID is a meta key gets that value.
        /// </summary>
        protected virtual void SetItemMetadata(Control itemContainer, IContent contentItem)
        {
            foreach (IMetaInfo metaInfo in this.Manager.MetaKeys.Values)
            {
                ContentView.SetText(this.FindContentViewControl(metaInfo.Key, itemContainer), contentItem.GetMetaData(metaInfo.Key));
            }
        }

        /// <summary>
        /// Creates the conditions joined to those of <see cref="FilterExpression"/> when listing: the query's category
        /// (an id of the provider's categories, or a name), matched against the "Category" meta field.
        /// </summary>
        protected virtual IMetaSearchInfo[] CreateFilter()
        {
            string category = this.Query(this.CategoryKey);
            if (category == null)
            {
                return new IMetaSearchInfo[0];
            }

            foreach (ICategory known in this.Manager.GetCategories())
            {
                if (known.ID.ToString().Equals(category, StringComparison.OrdinalIgnoreCase))
                {
                    category = known.CategoryName;
                }
            }

            return new IMetaSearchInfo[] { new MetaSearchInfo(MetaValueTypes.ShortText, "Category", category, SearchCondition.Equal) };
        }

        /// <summary>Adds the conditions asked for by older properties; the stand-in has none, so it adds none.</summary>
        protected virtual void BuildFilterFromLegacyProperties()
        {
        }

        /// <summary>Finds a control of an item's template by ID among the container's descendants.</summary>
        protected Control FindContentViewControl(string key, Control container)
        {
            return ControlUtils.FindDescendant(container, key);
        }

        /// <summary>
        /// Shows the single item the query names, or else the list.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();
            PlaceHolder holder = new PlaceHolder();
            holder.EnableViewState = false;
            this.Controls.Add(holder);
            Guid id;
            ContentProviderBase provider;
            string providerName = this.Query(this.ContentProviderKey) ?? this.ProviderNameImpl;
            IContent item = Guid.TryParse(this.Query(this.ContentItemKey), out id) && ContentManager.Providers.TryGetValue(providerName, out provider)
                ? provider.GetContent(id) : null;
            if (item != null)
            {
                this.Instantiate(holder, this.SingleItemTemplatePath, this.SingleItemTemplateName);
                this.ShowItem(holder, item);
                if (this.AllowComments && ContentManager.Providers[providerName].AllowComments)
                {
                    this.AddComments(holder, ContentManager.Providers[providerName], id);
                }

                return;
            }

            this.Instantiate(holder, this.ItemListTemplatePath, this.ItemListTemplateName);
            Repeater list = this.FindContentViewControl("ContentList", holder) as Repeater;
            if (list != null)
            {
                List<IMetaSearchInfo> filter = new List<IMetaSearchInfo>(ContentFilterBuilder.Parse(this.FilterExpression));
                filter.AddRange(this.CreateFilter());
                string tag = this.Query(this.TagItemKey);
                List<IContent> items = new List<IContent>();
                foreach (ContentItem found in this.Manager.Provider.GetContent(0, 0, this.SortExpression, filter.ToArray()))
                {
                    if (tag == null || found.Tags.Contains(tag))
                    {
                        items.Add(found);
                    }
                }

                list.ItemDataBound += delegate(object sender, RepeaterItemEventArgs e)
                {
                    if (e.Item.DataItem is IContent)
                    {
                        this.ShowItem(e.Item, (IContent)e.Item.DataItem);
                    }
                };
                list.DataSource = items;
                list.DataBind();
            }
        }

        /// <summary>
        /// Shows a value in a text control, formatted by the control's text when that holds "{0".
        /// </summary>
        private static void SetText(Control control, object value)
        {
            ITextControl text = control as ITextControl;
            if (text != null)
            {
                string format = text.Text != null && text.Text.Contains("{0") ? text.Text : "{0}";
                text.Text = value == null ? string.Empty : string.Format(CultureInfo.CurrentCulture, format, value);
            }
        }

        /// <summary>
        /// Fills an item's template: meta data, content and the link to the single item.
        /// </summary>
        private void ShowItem(Control container, IContent item)
        {
            this.SetItemMetadata(container, item);
            ContentView.SetText(this.FindContentViewControl("Content", container), item.Content);
            HyperLink link = this.FindContentViewControl("FullContent", container) as HyperLink;
            if (link != null)
            {
                string provider = item is ContentItem ? ((ContentItem)item).ProviderName : this.ProviderNameImpl;
                link.NavigateUrl = this.Context.Request.Path + "?" + this.ContentItemKey + "=" + item.ID + "&" + this.ContentProviderKey + "=" + HttpUtility.UrlEncode(provider);
            }
        }

        /// <summary>
        /// Adds an item's comments and a plain form that posts one; after a post the page is asked for again.
        /// </summary>
        private void AddComments(Control container, ContentProviderBase provider, Guid itemId)
        {
            container.Controls.Add(new LiteralControl("<div class=\"comments\"><h3>Comments</h3>"));
            foreach (Comment comment in provider.GetComments(itemId))
            {
                container.Controls.Add(new LiteralControl("<p class=\"comment\"><strong>" + HttpUtility.HtmlEncode(comment.Author) + "</strong> ("
                    + comment.DateCreated.ToString("g", CultureInfo.CurrentCulture) + "): " + HttpUtility.HtmlEncode(comment.Text) + "</p>"));
            }

            TextBox author = new TextBox { ID = "CommentAuthor" };
            TextBox text = new TextBox { ID = "CommentText", TextMode = TextBoxMode.MultiLine };
            Button post = new Button { ID = "PostComment", Text = "Post comment" };
            post.Click += delegate
            {
                if (text.Text.Trim().Length > 0)
                {
                    provider.AddComment(itemId, author.Text.Trim().Length > 0 ? author.Text.Trim() : "Anonymous", text.Text.Trim());
                }

                this.Context.Response.Redirect(this.Context.Request.RawUrl, false);
                this.Context.ApplicationInstance.CompleteRequest();
            };
            container.Controls.Add(new LiteralControl("<p>Name "));
            container.Controls.Add(author);
            container.Controls.Add(new LiteralControl("</p><p>Comment "));
            container.Controls.Add(text);
            container.Controls.Add(new LiteralControl("</p>"));
            container.Controls.Add(post);
            container.Controls.Add(new LiteralControl("</div>"));
        }

        /// <summary>
        /// Instantiates the template at the path, or else the embedded one of that name, in a container.
        /// </summary>
        private void Instantiate(Control container, string path, string embeddedName)
        {
            ITemplate template = ControlUtils.GetTemplate(path, embeddedName, this.GetType(), this.GetType(), this.GetType(), null);
            if (template != null)
            {
                template.InstantiateIn(container);
            }
        }

        /// <summary>
        /// Reads a query value; null when the key or the value is empty.
        /// </summary>
        private string Query(string key)
        {
            string value = string.IsNullOrEmpty(key) || this.Context == null ? null : this.Context.Request.QueryString[key];
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// Reads a date (yyyy-MM-dd) from the query; null when there is none.
        /// </summary>
        private DateTime? QueryDate(string key)
        {
            DateTime date;
            return DateTime.TryParseExact(this.Query(key), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
        }
    }
}
