/*
 * Edits the news search index settings: which content provider to index and the single-news page
 * URL. CreateChildControls fills the provider list from configuration, keeping only providers the
 * user may view. It also wires the URL picker button to a PropertyEditorDialog and restores values
 * passed earlier through InitSettings. The chosen provider is kept in ViewState through
 * ProviderName, and the URL lives in the template's text box behind the SingleNewsUrl property,
 * which lets the dialog set it by property descriptor. GetSettings reads both back into a new
 * dictionary.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Cms.Engine.Security;
using Telerik.Cms.Web.UI;
using Telerik.Framework.Search;
using Telerik.Framework.Web;
using Telerik.News;
using Telerik.News.Configuration;
using Telerik.Security.Permissions;

namespace Telerik.News.WebControls.Search
{
    public class NewsIndexSettingsControl : CompositeControl, ISettingsControl
    {
        #region Constants

        private const string NewsIndexSettingsControlTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.NewsIndexSettingsControl.ascx";

        #endregion Constants


        #region Fields

        private ITemplate controlTemplate;
        private string controlTemplatePath;
        private GenericContainer ctrlContainer;
        /// <summary>
        /// Descriptors of this control's own properties, captured in CreateChildControls; the
        /// button handler and the dialog callback both look up SingleNewsUrl in this collection.
        /// </summary>
        private PropertyDescriptorCollection properties;
        private IDictionary<string, string> settings;
        private PropertyEditorDialog editorDialog;

        #endregion Fields


        #region Properties

        [WebSysTemplate(NewsIndexSettingsControlTemplateName, "NewsIndexSettingsControl_Desc", "/News", false, "2009-01-31")]
        public string ControlTemplatePath
        {
            get { return this.controlTemplatePath; }
            set { this.controlTemplatePath = value; }
        }

        protected virtual string LayoutTemplateName
        {
            get { return NewsIndexSettingsControlTemplateName; }
        }

        public ITemplate ControlTemplate
        {
            get
            {
                if (this.controlTemplate == null)
                {
                    // Unlike the view controls, this passes the current ProviderName as the last
                    // argument; because the result is cached, the value at the first read is the
                    // one used.
                    this.controlTemplate = ControlUtils.GetTemplate(this.ControlTemplatePath, this.LayoutTemplateName, this.GetType(), this.GetType(), this.GetType(), this.ProviderName);
                }
                return this.controlTemplate;
            }
            set { this.controlTemplate = value; }
        }

        public string ProviderName
        {
            get
            {
                // Kept in ViewState so the selection survives postbacks; an unset value reads as
                // an empty string.
                object providerName = this.ViewState["ProviderName"];

                if (providerName == null)
                {
                    return String.Empty;
                }
                else
                {
                    return (string)providerName;
                }
            }
            set
            {
                this.ViewState["ProviderName"] = value;
            }
        }

        public string SingleNewsUrl
        {
            get
            {
                if (this.SingleNewsUrlText != null)
                {
                    return this.SingleNewsUrlText.Text;
                }

                return String.Empty;
            }
            set
            {
                this.SingleNewsUrlText.Text = value;
            }
        }

        protected virtual GenericContainer Container
        {
            get
            {
                if (this.ctrlContainer == null)
                {
                    this.ctrlContainer = new GenericContainer();
                    this.ControlTemplate.InstantiateIn(this.ctrlContainer);
                }
                return this.ctrlContainer;
            }
        }

        protected virtual ListControl ProviderNameList
        {
            get
            {
                return this.Container.GetControl<ListControl>("newsProvider", true);
            }
        }

        protected virtual IEditableTextControl SingleNewsUrlText
        {
            get
            {
                return this.Container.GetControl<IEditableTextControl>("singleNewsUrl", true);
            }
        }

        protected virtual IButtonControl SelectPostUrlText
        {
            get { return this.Container.GetControl<IButtonControl>("selectSingleNewsUrl", true); }
        }

        protected virtual HtmlGenericControl ProviderNameLi
        {
            get
            {
                return this.Container.GetControl<HtmlGenericControl>("providerNameLi", true);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Both tag overrides write nothing, so the children render without the outer element that
        /// WebControl would otherwise emit around them.
        /// </summary>
        public override void RenderBeginTag(HtmlTextWriter writer)
        {
        }

        public override void RenderEndTag(HtmlTextWriter writer)
        {
        }

        protected override void CreateChildControls()
        {
            // Read before the dialog and button are wired, because their handlers search this
            // collection by property name.
            this.properties = TypeDescriptor.GetProperties(this);
            PropertyDescriptor urlProperty = properties.Find("SingleNewsUrl", false);

            this.editorDialog = new PropertyEditorDialog();
            this.editorDialog.TypeContainer = this;
            this.editorDialog.PropertyChanged += new PropertyValueChangedEventHandler(editorDialog_PropertyChanged);
            this.Controls.Add(editorDialog);

            string[] providerNames = null;
            int providerCount = ConfigHelper.Handler.GenericContentProviders.Count;
            // The list is filled only when more than one provider is configured; with one provider
            // or none, no items are added here.
            if (providerCount > 1)
            {
                int index = 0;
                // Sized for all providers but filled only for those that pass the View check, so
                // trailing slots stay null and are skipped by the empty check below.
                providerNames = new string[providerCount];
                foreach (GenericContentElement provider in ConfigHelper.Handler.GenericContentProviders)
                {
                    GlobalPermission permission = new GlobalPermission(NewsManager.SecurityRoots[provider.ProviderName], CrudRights.View);
                    if (permission.CheckDemand())
                    {
                        providerNames[index++] = provider.ProviderName;
                    }
                }
            }

            ListControl list = this.ProviderNameList;

            if (providerNames != null)
            {
                foreach (string providerName in providerNames)
                {
                    if (!String.IsNullOrEmpty(providerName))
                    {
                        // Underscores become spaces only in the shown text; the item value keeps
                        // the configured name, so My_News displays as "My News" but saves as
                        // My_News.
                        ListItem item = new ListItem(providerName.Replace('_', ' '), providerName);
                        list.Items.Add(item);
                    }
                }
            }

            // The provider row appears only when there is a real choice between more than one
            // item.
            this.ProviderNameLi.Visible = list.Items.Count > 1;

            // The command name carries the editor type name and the argument carries the property
            // name, and SelectSingleNewsUrl_Command reads both back.
            this.SelectPostUrlText.CommandName = "Telerik.Cms.Web.UI.PageIndexUrlWebEditor, Telerik.Cms";
            this.SelectPostUrlText.CommandArgument = urlProperty.Name;
            this.SelectPostUrlText.Command += new CommandEventHandler(this.SelectSingleNewsUrl_Command);
            this.ProviderNameList.SelectedIndexChanged += new EventHandler(ProviderName_SelectedIndexChanged);

            if (this.settings != null && settings.Count > 0)
            {
                // The saved provider is selected only when the list holds it; when the user can no
                // longer view it, the list keeps its first provider.
                if (list.Items.FindByValue(settings["NewsIndexProvider"]) != null)
                    this.ProviderNameList.SelectedValue = this.ProviderName = settings["NewsIndexProvider"];
                // Whenever any settings were passed, NewsPageUrl must be among them, because the
                // indexer is used without a check.
                this.SingleNewsUrlText.Text = settings["NewsPageUrl"];
            }

            this.Controls.Add(this.Container);
        }

        private void ProviderName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ProviderName = ((ListControl)sender).SelectedValue;
        }

        private void SelectSingleNewsUrl_Command(object sender, CommandEventArgs e)
        {
            string propName = (string)e.CommandArgument;
            PropertyDescriptor property = properties.Find(propName, false);

            // The property's own converter turns its current value into an invariant string, which
            // the dialog receives as the starting value.
            object currentValue = property.Converter.ConvertToInvariantString(property.GetValue(this));
            this.editorDialog.Show(propName, e.CommandName, currentValue, this);
        }

        private void editorDialog_PropertyChanged(object source, PropertyValueChangedEventArgs e)
        {
            // The dialog value is split on semicolons and only the second part is kept, so x;y
            // sets SingleNewsUrl to y; the value needs at least one semicolon.
            string[] value = ((string)e.PropertyValue).Split(';');
            SetProperty(this, properties, e.PropertyName, value[1]);
        }

        private void SetProperty(object component, PropertyDescriptorCollection props, string name, object value)
        {
            // Setting through the descriptor runs the property setter, so for SingleNewsUrl the
            // text ends up in the template's text box.
            PropertyDescriptor descriptor = props.Find(name, false);
            descriptor.SetValue(component, value);
        }

        public void InitSettings(IDictionary<string, string> indexSettings)
        {
            this.settings = indexSettings;
        }

        public IDictionary<string, string> GetSettings()
        {
            // Replaces the stored dictionary with a new one and also writes the list's current
            // selection back into ProviderName.
            this.settings = new Dictionary<string, string>();
            this.settings["NewsIndexProvider"] = this.ProviderName = this.ProviderNameList.SelectedValue;
            this.settings["NewsPageUrl"] = this.SingleNewsUrlText.Text;

            return settings;
        }

        #endregion Methods
    }
}
