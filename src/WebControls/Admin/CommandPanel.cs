/*
 * Renders the news back-end command bar: a provider picker plus buttons that switch the owning
 * ControlPanel between content, permissions, categories, tags and comments modes.
 * CreateChildControls first settles which provider to show, then instantiates a template into a
 * Container, fills the picker with providers the user may view, and wires each button it finds to
 * button_Command. The chosen provider is kept in control state and pushed to the ControlPanel;
 * picking another provider clears the template and rebuilds everything. Container finds the
 * template's controls by ID, caches them, and lets the optional ones be absent.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;

using Telerik.Web;
using Telerik.Security.Permissions;
using Telerik.Cms.Engine;
using Telerik.Cms.Engine.Security;
using Telerik.Cms.Web.UI;
using Telerik.Personalization;

using Content = Telerik.Cms.Engine.ContentManager;

namespace Telerik.News.WebControls.Admin
{
	[ToolboxItem(false)]
	public class CommandPanel : CommandPanelBase
	{
		private string panelId;
		private string providerName;
        /// <summary>
        /// Null until set by a page or resolved in CreateChildControls; cleared on provider change
        /// so the next build loads a template again.
        /// </summary>
        private ITemplate itemTemplate;

        private Container container;

		public CommandPanel(ControlPanel panel)
            : base(panel)
		{
		}

        #region ITemplatedControlContract Members

        public ITemplate ItemTemplate
        {
            get { return itemTemplate; }
            set { itemTemplate = value; }
        }

        /// <summary>
        /// Stored in ViewState; a null or empty value reads back as String.Empty, which makes
        /// CreateChildControls use the provider's own CommandPanelTemplate.
        /// </summary>
        public string ItemTemplatePath
        {
            get
            {
                string templatePath = (string)this.ViewState["ItemTemplatePath"];

                if (!String.IsNullOrEmpty(templatePath))
                    return templatePath;

                return String.Empty;
            }
            set
            {
                this.ViewState["ItemTemplatePath"] = value;
            }
        }

        #endregion

        /// <summary>
        /// These empty overrides emit no wrapper element, so only the template's markup is
        /// rendered.
        /// </summary>
        public override void RenderBeginTag(HtmlTextWriter writer)
        {
        }
        public override void RenderEndTag(HtmlTextWriter writer)
        {
        }

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			// Registering is what makes ASP.NET call LoadControlState and SaveControlState, so the
			// provider name survives postbacks even with ViewState turned off.
			if (this.Page != null)
				this.Page.RegisterRequiresControlState(this);
		}

		protected override void LoadControlState(object savedState)
		{
            this.providerName = (string)savedState;
		}

		protected override object SaveControlState()
		{
            return this.providerName;
		}

		protected override void CreateChildControls()
		{
			// Clearing first lets RecreateChildControls rebuild without duplicating children.
			this.Controls.Clear();

			// Resolution order: the provider query parameter on a first request, then the
			// personalised module default, then the configured default when the user has View
			// rights on it, then the first configured provider the user can view.
			if (!Page.IsPostBack && !String.IsNullOrEmpty(Page.Request.QueryString["provider"]))
				this.providerName = Page.Request.QueryString["provider"];

			if (String.IsNullOrEmpty(this.providerName))
				this.providerName = PersonalizationManager.DefaultInstance.GetModuleValue<string>("defaultProvider", NewsModule.ModuleName);

			if (String.IsNullOrEmpty(this.providerName))
			{
				ISecured defaultProviderRoot = NewsManager.SecurityRoots[Configuration.ConfigHelper.Handler.DefaultContentProvider];
				GlobalPermission defaultProviderPermission = new GlobalPermission((GlobalPermissions)defaultProviderRoot, CrudRights.View);
				if (defaultProviderPermission.CheckDemand())
					this.providerName = Configuration.ConfigHelper.Handler.DefaultContentProvider;
			}

			string[] retrieveProviders = null;
			// The permission scan below runs only with more than one configured provider; with
			// one, retrieveProviders stays null and the picker is not filled.
			int providersCount = Configuration.ConfigHelper.Handler.GenericContentProviders.Count;
			if (providersCount > 1)
			{
				int i = 0;
				// Sized for all providers, but only viewable ones are stored, packed from index 0,
				// so trailing slots stay null; the loop that fills the picker skips them.
				retrieveProviders = new string[providersCount];
				foreach (Configuration.GenericContentElement provider in Configuration.ConfigHelper.Handler.GenericContentProviders)
				{
					GlobalPermission providerPermission = new GlobalPermission((GlobalPermissions)NewsManager.SecurityRoots[provider.ProviderName], CrudRights.View);
					if (providerPermission.CheckDemand())
					{
						if (String.IsNullOrEmpty(this.providerName))
							this.providerName = provider.ProviderName;
						retrieveProviders[i++] = provider.ProviderName;
					}
				}
			}

			// If no provider can be resolved, nothing is created and the panel renders empty.
			if (String.IsNullOrEmpty(this.providerName))
				return;
            
            ControlPanel panel = (ControlPanel)this.ControlPanel;
            // The ControlPanel receives the provider name on every build, keeping it in step with
            // control state.
            panel.ProviderName = providerName;
            this.container = new Container(this);
            {
                // An explicit template wins; otherwise the path is ItemTemplatePath or, when that
                // is empty, the provider's CommandPanelTemplate, and a missing file falls back to
                // the built-in DefaultItemTemplate.
                if (itemTemplate == null && this.Page != null)
                {
                    // try to load
                    string templatePath = String.IsNullOrEmpty(ItemTemplatePath) ? ContentManager.Providers[providerName].CommandPanelTemplate : ItemTemplatePath;
                    if (File.Exists(Page.MapPath(templatePath)))
                        itemTemplate = Page.LoadTemplate(templatePath);
                    else
                        itemTemplate = new DefaultItemTemplate();
                }

                itemTemplate.InstantiateIn(container);
                {
                    ListControl providers = container.ProvidersList;
                    if (retrieveProviders != null)
                    {
                        foreach (string providerKey in retrieveProviders)
                        {
                            if (!String.IsNullOrEmpty(providerKey))
                            {
                                // Underscores display as spaces, so "Press_Releases" shows as
                                // "Press Releases" while the item value keeps the underscore.
                                ListItem item = new ListItem(providerKey.Replace('_', ' '), providerKey);
                                if (providerKey == this.providerName)
                                    item.Selected = true;

                                providers.Items.Add(item);
                            }
                        }

                        providers.SelectedIndexChanged += new EventHandler(Providers_SelectedIndexChanged);
                    }

                    // The picker, and its panel when the template has one, show only with two or
                    // more entries, so a user who can view a single provider is offered no choice.
                    providers.Visible = providers.Items.Count > 1;
                    if (container.ProvidersPanel != null) container.ProvidersPanel.Visible = providers.Visible;

                    // Comments, categories and tags buttons are optional and wired only when
                    // found; the content and permissions buttons are used without a null check.
                    if (container.CommentsLink != null)
                    {
                        container.CommentsLink.CommandName = "ViewComments";
                        container.CommentsLink.Command += new CommandEventHandler(button_Command);
                    }

                    container.ContentViewButton.CommandName = "ContentView";
                    container.ContentViewButton.Command += new CommandEventHandler(button_Command);

                    if (container.CategoriesViewButton != null)
                    {
                        container.CategoriesViewButton.CommandName = "CategoriesView";
                        container.CategoriesViewButton.Command += new CommandEventHandler(button_Command);
                    }
                 
                    if (container.TagsViewButton != null)
                    {
                        container.TagsViewButton.CommandName = "TagsView";
                        container.TagsViewButton.Command += new CommandEventHandler(button_Command);
                    }

                    // The content button gets the "sel" class for every content-related mode
                    // (content, create, edit, create child), and only when it is a LinkButton.
                    if ( container.ContentViewButton is LinkButton)
                        if(panel.Mode == ControlPanel.Modes.Content || panel.Mode == ControlPanel.Modes.CreateContent || panel.Mode == ControlPanel.Modes.EditContent
                            || panel.Mode == ControlPanel.Modes.CreateChildContent)
                        ((LinkButton)container.ContentViewButton).CssClass = "sel";
                    
                    container.PermissionViewButton.CommandName = "PermissionsView";
                    container.PermissionViewButton.Command += new CommandEventHandler(button_Command);
                }

                this.Controls.Add(container);
            }
		}
        
        /// <summary>
        /// Maps each command name to a ControlPanel mode; a name not listed leaves the mode
        /// unchanged.
        /// </summary>
        private void button_Command(object sender, CommandEventArgs e)
		{
			ControlPanel panel = (ControlPanel)this.ControlPanel;
			switch (e.CommandName)
			{
				case "ContentView":
					panel.Mode = ControlPanel.Modes.Content;
                    break;
                case "PermissionsView":
					panel.Mode = ControlPanel.Modes.Permissions;
					break;
                case "CategoriesView":
                    panel.Mode = ControlPanel.Modes.Categories;
                    break;
                case "TagsView":
                    panel.Mode = ControlPanel.Modes.Tags;
                    break;
                case "ViewComments":
                    panel.Mode = ControlPanel.Modes.Comments;
                    break;
			}

            // Then marks the clicked LinkButton "sel" and clears the class of the others; only
            // LinkButtons that are direct children of the template's first root control are
            // visited, matched by ID.
            foreach (Control c in container.Controls[0].Controls)
            {
                if (c is LinkButton)
                {
                    LinkButton l = (LinkButton)c;
                    if (l.ID == (sender as LinkButton).ID)
                        l.CssClass = "sel";
                    else
                        l.CssClass = "";
                }
            }
		}
		
		private void Providers_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Takes the newly selected provider, hands it to the ControlPanel and drops the
            // current template so RecreateChildControls loads the one for the new provider.
            this.providerName = ((ListControl)sender).SelectedValue;
            ControlPanel panel = (ControlPanel)this.ControlPanel;
            panel.ProviderName = providerName;
            this.itemTemplate = null;
            this.RecreateChildControls();
        }

        #region Nested type: Container

        /// <summary>
        /// Looks up the template's named controls on first access and keeps the references; the
        /// properties CreateChildControls uses without a null check must resolve to a control.
        /// </summary>
        private class Container : GenericContainer<CommandPanel>
        {
            /// <summary>
            /// Set once the optional lookups have run, so they happen at most once even when they
            /// find nothing.
            /// </summary>
            private bool optionalControls;
            private IButtonControl commentsLink;
            private ListControl providersList;
            private Control providersPanel;
            private IButtonControl contentViewButton;
            private IButtonControl permissionViewButton;
            private IButtonControl categoriesViewButton;
            private IButtonControl tagsViewButton;

            public Container(CommandPanel owner)
                : base(owner)
            {
            }

            public ListControl ProvidersList
            {
                get
                {
                    if (this.providersList == null)
                        this.providersList = FindRequiredControl<ListControl>("providersList");

                    return this.providersList;
                }
            }

            public IButtonControl ContentViewButton
            {
                get
                {
                    // Any control implementing IButtonControl may serve, such as a LinkButton or
                    // Button; the "sel" highlight in CreateChildControls applies only to a
                    // LinkButton.
                    if (this.contentViewButton == null)
                        this.contentViewButton = (IButtonControl)FindControl(typeof(IButtonControl), "contentViewButton", true);

                    return this.contentViewButton;
                }
            }

            public IButtonControl PermissionViewButton
            {
                get
                {
                    if (this.permissionViewButton == null)
                        this.permissionViewButton = (IButtonControl)FindRequiredControl<Control>("permissionViewButton");

                    return this.permissionViewButton;
                }
            }

            public IButtonControl CommentsLink
            {
                get
                {
                    this.LoadOptionalControls();
                    return this.commentsLink;
                }
            }

            public IButtonControl CategoriesViewButton
            {
                get
                {
                    this.LoadOptionalControls();
                    return this.categoriesViewButton;
                }
            }

            public IButtonControl TagsViewButton
            {
                get
                {
                    this.LoadOptionalControls();
                    return this.tagsViewButton;
                }
            }

            public Control ProvidersPanel
            {
                get
                {
                    this.LoadOptionalControls();
                    return this.providersPanel;
                }
            }

            /// <summary>
            /// Loads all four optional references together; callers check each for null before use.
            /// </summary>
            private void LoadOptionalControls()
            {
                if (!this.optionalControls)
                {
                    this.commentsLink = (IButtonControl)FindControl(typeof(IButtonControl), "commentsLink", false);
                    
                    this.tagsViewButton = (IButtonControl)FindOptionalControl<Control>("tagsView");

                    this.categoriesViewButton = (IButtonControl)FindOptionalControl<Control>("categoriesView");

                    this.providersPanel = FindOptionalControl<Control>("providersPanel");
                    this.optionalControls = true;
                }
            }
        }

        #endregion

        #region Nested type: DefaultItemTemplate

        /// <summary>
        /// Fallback layout used when no template file exists: a div holding an auto-posting
        /// provider dropdown and a fieldset with content and permissions links. Its IDs match the
        /// Container lookups, and it has no comments, tags, categories or providers-panel controls.
        /// </summary>
        private class DefaultItemTemplate : ITemplate
        {

            #region ITemplate Members

            public void InstantiateIn(Control container)
            {
                HtmlGenericControl rootControl = new HtmlGenericControl("div");
                container.Controls.Add(rootControl);
                DropDownList list = new DropDownList();
                list.ID = "providersList";
                // AutoPostBack makes a new selection post back at once and raise
                // Providers_SelectedIndexChanged.
                list.AutoPostBack = true;
                rootControl.Controls.Add(list);

                HtmlGenericControl panel = new HtmlGenericControl("fieldset");

                rootControl.Controls.Add(panel);

                HtmlGenericControl legend = new HtmlGenericControl("legend");
                legend.InnerText = Resources.Messages.Manage;
                panel.Controls.Add(legend);

                HtmlGenericControl menu = new HtmlGenericControl("ul");
                panel.Controls.Add(menu);

                HtmlGenericControl li = new HtmlGenericControl("li");
                menu.Controls.Add(li);

                LinkButton b = new LinkButton();
                b.Text = Resources.Messages.Content;
                b.ID = "contentViewButton";
                li.Controls.Add(b);

                li = new HtmlGenericControl("li");
                menu.Controls.Add(li);
                b = new LinkButton();
                b.Text = Resources.Messages.Permissions;
                b.ID = "permissionViewButton";
                li.Controls.Add(b);

            }

            #endregion

        }

        #endregion
    }
}
