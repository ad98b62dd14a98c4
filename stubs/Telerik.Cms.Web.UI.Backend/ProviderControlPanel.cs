// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Cms.Engine;
using Telerik.Cms.Engine.WebControls.Admin;

namespace Telerik.Cms.Web.UI.Backend
{
    /// <summary>
    /// The back-office root panel of a module with content providers: a menu of its views, then the selected view,
    /// for one provider.
    /// </summary>
    /// <typeparam name="T">The type of the panel itself; the panel is the host of its own views.</typeparam>
    public abstract class ProviderControlPanel<T> : ViewModeControl<T>
        where T : Control
    {
        private string providerName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProviderControlPanel{T}"/> class that generates the navigation commands of its views.
        /// </summary>
        protected ProviderControlPanel()
            : this(true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProviderControlPanel{T}"/> class.
        /// </summary>
        /// <param name="autoGenerateViewCommands">True to show the menu of the views.</param>
        protected ProviderControlPanel(bool autoGenerateViewCommands)
        {
            this.AutoGenerateViewCommands = autoGenerateViewCommands;
        }

        /// <summary>
        /// Gets the name of the provider the panel shows: the request's "DataProvider" when it is one of
        /// <see cref="GetProviderNames"/>, else <see cref="GetDefaultProviderName"/>.
        /// </summary>
        public string ProviderName
        {
            get
            {
                if (this.providerName == null)
                {
                    string asked = ViewCommand.Query(this.Context, ViewCommand.ProviderKey);
                    this.providerName = Array.IndexOf(this.GetProviderNames(), asked) >= 0 ? asked : this.GetDefaultProviderName();
                }

                return this.providerName;
            }
        }

        /// <summary>
        /// Gets or sets the title of the panel that selects the provider.
        /// </summary>
        public virtual string ProviderSelectorPanelTitle
        {
            get { return (string)this.ViewState["ProviderSelectorPanelTitle"]; }
            set { this.ViewState["ProviderSelectorPanelTitle"] = value; }
        }

        /// <summary>
        /// Gets or sets the title of the panel.
        /// </summary>
        public virtual string Title
        {
            get { return (string)this.ViewState["Title"]; }
            set { this.ViewState["Title"] = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the panel shows the menu of its views.
        /// </summary>
        protected bool AutoGenerateViewCommands { get; private set; }

        /// <summary>
        /// Forgets the provider and the views, so that both are worked out again when the children are next created.
        /// </summary>
        public virtual void Refresh()
        {
            this.providerName = null;
            this.ChildControlsCreated = false;
        }

        /// <summary>
        /// Adds the heading (<see cref="Title"/>), the menu of the views, each linking to its view command, and the
        /// provider selector ("providersList", captioned <see cref="ProviderSelectorPanelTitle"/>) before the selected
        /// view. Choosing a provider refreshes the panel and moves the browser to the open view for that provider.
        /// A request with the "CategoryID" of a category and no view opens that category in the categories view.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            string categoryId = ViewCommand.Query(this.Context, "CategoryID");
            ViewInfo categoriesView = this.Views.FirstOrDefault(v => typeof(CategoriesView<T>).IsAssignableFrom(v.ViewType));
            if (categoryId != null && categoriesView != null && ViewCommand.Query(this.Context, ViewCommand.ViewKey) == null)
            {
                foreach (string provider in this.GetProviderNames())
                {
                    ICategory category = ContentManager.Providers[provider].GetCategories().Cast<ICategory>().FirstOrDefault(c => c.ID.ToString() == categoryId);
                    if (category != null)
                    {
                        this.Context.Items[ViewCommand.ProviderKey] = provider;
                        this.Context.Response.Redirect(ViewCommand.Build(ViewCommand.PathOf(this).Concat(new string[] { categoriesView.ViewType.Name }), category.CategoryName));
                    }
                }
            }

            DropDownList providers = new DropDownList { ID = "providersList", AutoPostBack = true, DataSource = this.GetProviderNames() };
            providers.DataBind();
            providers.SelectedValue = this.ProviderName;
            providers.SelectedIndexChanged += delegate
            {
                string view = this.SelectedView.ViewType.Name;
                this.Refresh();
                this.Context.Items[ViewCommand.ProviderKey] = providers.SelectedValue;
                this.Context.Response.Redirect(ViewCommand.Build(ViewCommand.PathOf(this).Concat(new string[] { view }), null));
            };
            this.Controls.AddAt(0, providers);
            this.Controls.AddAt(0, new Label { Text = HttpUtility.HtmlEncode(this.ProviderSelectorPanelTitle) + " ", AssociatedControlID = providers.ID });
            if (this.AutoGenerateViewCommands)
            {
                BulletedList menu = new BulletedList();
                menu.DisplayMode = BulletedListDisplayMode.HyperLink;
                foreach (ViewInfo view in this.Views)
                {
                    menu.Items.Add(new ListItem(view.Title, ViewCommand.Build(ViewCommand.PathOf(this).Concat(new string[] { view.ViewType.Name }), null)));
                }

                this.Controls.AddAt(0, menu);
            }

            this.Controls.AddAt(0, new LiteralControl("<h2>" + HttpUtility.HtmlEncode(this.Title) + "</h2>"));
        }

        /// <summary>
        /// Gets the name of the provider shown when none was chosen.
        /// </summary>
        /// <returns>The provider name, or an empty string when there is none.</returns>
        protected abstract string GetDefaultProviderName();

        /// <summary>
        /// Gets the names of the providers that can be chosen.
        /// </summary>
        /// <returns>The provider names.</returns>
        protected abstract string[] GetProviderNames();
    }
}
