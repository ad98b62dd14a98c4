// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Cms.Engine.Security;
using Telerik.Cms.Web.UI;
using Telerik.Security.Permissions;
using Telerik.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The older back-office panel of a content provider: command panels that switch its <see cref="Mode"/>.
    /// </summary>
    public abstract class ControlPanel : CompositeControl
    {
        /// <summary>
        /// The command panels shown by this panel.
        /// </summary>
        protected ICommandPanel[] commandPnls;

        /// <summary>
        /// The title of the panel.
        /// </summary>
        protected string titleImpl;

        /// <summary>
        /// The id of the content item the panel works on, or <see cref="Guid.Empty"/>.
        /// </summary>
        protected Guid itemId;

        /// <summary>The provider and mode the view was built for.</summary>
        private string shown;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlPanel"/> class.
        /// </summary>
        protected ControlPanel()
        {
        }

        /// <summary>
        /// Gets the title of the panel.
        /// </summary>
        public virtual string Title
        {
            get { return this.titleImpl; }
        }

        /// <summary>
        /// Gets or sets the name of the content provider the panel shows.
        /// </summary>
        public string ProviderName
        {
            get { return (string)this.ViewState["ProviderName"]; }
            set { this.ViewState["ProviderName"] = value; }
        }

        /// <summary>
        /// Gets or sets what the panel shows; <see cref="ControlPanelMode.Content"/> by default.
        /// </summary>
        public ControlPanelMode Mode
        {
            get
            {
                object mode = this.ViewState["Mode"];
                return mode != null ? (ControlPanelMode)mode : ControlPanelMode.Content;
            }

            set
            {
                this.ViewState["Mode"] = value;
            }
        }

        /// <summary>
        /// Gets the values <see cref="Mode"/> can take.
        /// </summary>
        public ControlPanelModes Modes
        {
            get { return ControlPanelModes.Instance; }
        }

        /// <summary>
        /// Gets the permissions of the provider.
        /// </summary>
        /// <returns>The provider's permissions.</returns>
        protected abstract GlobalPermissions GetPermissions();

        /// <summary>
        /// Gets a permission on the provider.
        /// </summary>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission();

        /// <summary>
        /// Gets a permission for rights on the provider.
        /// </summary>
        /// <param name="requestRights">The requested rights.</param>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission(int requestRights);

        /// <summary>
        /// Gets a permission on the item with an id.
        /// </summary>
        /// <param name="contentOwnerId">The id of the item.</param>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission(Guid contentOwnerId);

        /// <summary>
        /// Gets a permission for rights on the item with an id.
        /// </summary>
        /// <param name="contentOwnerId">The id of the item.</param>
        /// <param name="requestRights">The requested rights.</param>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission(Guid contentOwnerId, int requestRights);

        /// <summary>
        /// Gets a permission on an item.
        /// </summary>
        /// <param name="contentOwner">The item.</param>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission(IContent contentOwner);

        /// <summary>
        /// Gets a permission for rights on an item.
        /// </summary>
        /// <param name="contentOwner">The item.</param>
        /// <param name="requestRights">The requested rights.</param>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission(IContent contentOwner, int requestRights);

        /// <summary>Renders the panel as a div.</summary>
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        /// <summary>
        /// Adds the command panels, then the view of the mode for the provider.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();
            if (this.commandPnls == null)
            {
                return;
            }

            foreach (ICommandPanel commandPanel in this.commandPnls)
            {
                Control control = commandPanel as Control;
                if (control != null)
                {
                    this.Controls.Add(control);
                }
            }

            this.shown = this.ProviderName + this.Mode;
            if (this.ProviderName != null)
            {
                this.Controls.Add(this.CreateView());
            }
        }

        /// <summary>Builds the panel again when a command changed its provider or mode.</summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (this.shown != this.ProviderName + this.Mode)
            {
                this.RecreateChildControls();
            }
        }

        /// <summary>Renders the title, then the command panels and the view.</summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<h1>" + HttpUtility.HtmlEncode(this.Title) + "</h1>");
            base.RenderContents(writer);
        }

        /// <summary>Creates the view of the mode; rights are checked through the panel's GetPermission and GetPermissions.</summary>
        private Control CreateView()
        {
            ContentProviderBase provider = ContentManager.Providers[this.ProviderName];
            IList items = provider.GetContent(0, 0, null, null);
            GenericContainer view = new GenericContainer();
            void Add(string text) => view.Controls.Add(new LiteralControl("<p>" + HttpUtility.HtmlEncode(text) + "</p>"));
            view.Controls.Add(new LiteralControl("<h2>" + this.Mode + "</h2>"));
            if (!this.GetPermission().CheckDemand())
            {
                Add("You may not view this provider.");
            }
            else if (this.Mode == ControlPanelMode.Edit)
            {
                foreach (IMetaInfo field in provider.MetaKeys.Values)
                {
                    Add(field.Key);
                    view.Controls.Add(field.ValueType == MetaValueTypes.DateTime ? (Control)new RadDatePicker { ID = field.Key } : new TextBox { ID = field.Key });
                }

                Add("Content");
                view.Controls.Add(new TextBox { ID = "Content", TextMode = TextBoxMode.MultiLine });
                HiddenField id = new HiddenField { ID = "Item", Value = this.itemId.ToString() };
                Button save = new Button { ID = "Save", Text = "Save" };
                save.Click += delegate
                {
                    ContentItem item = (ContentItem)provider.GetContent(new Guid(id.Value));
                    this.GetPermission(item, CrudRights.Modify).Demand();
                    ContentForm.Read(view, item);
                    provider.SaveContent(item);
                    this.Mode = ControlPanelMode.Content;
                };
                view.Controls.Add(id);
                view.Controls.Add(save);
                if (provider.GetContent(this.itemId) is ContentItem edited)
                {
                    ContentForm.Show(view, edited);
                }
            }
            else if (this.Mode == ControlPanelMode.Permissions)
            {
                foreach (FieldInfo right in typeof(CrudRights).GetFields())
                {
                    Add(right.Name + (new GlobalPermission(this.GetPermissions(), (int)right.GetValue(null)).CheckDemand() ? ": granted" : ": not granted"));
                }
            }
            else if (this.Mode == ControlPanelMode.Categories)
            {
                foreach (ICategory category in provider.GetCategories())
                {
                    Add(category.CategoryName);
                }
            }
            else if (this.Mode == ControlPanelMode.Tags)
            {
                foreach (string tag in items.Cast<ContentItem>().SelectMany(item => item.Tags).Distinct())
                {
                    Add(tag);
                }
            }
            else if (this.Mode == ControlPanelMode.Comments)
            {
                foreach (Comment comment in provider.GetComments(Guid.Empty))
                {
                    Add(comment.Author + ": " + comment.Text);
                }
            }
            else
            {
                view.Controls.Add(ContentForm.Table(provider, items, new string[] { "Owner", "Modified", string.Empty }, item => new object[]
                {
                    item.Owner, item.DateModified, ContentForm.Link("Edit", this.Page.Request.Path + "?provider=" + HttpUtility.UrlEncode(this.ProviderName) + "&Id=" + item.ID)
                }));
            }

            return view;
        }
    }
}
