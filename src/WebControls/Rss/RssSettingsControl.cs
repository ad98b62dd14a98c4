/*
 * Builds a news RSS settings editor from a template and moves settings between it and a string
 * dictionary. The template is instantiated once into a container, and the protected properties
 * fetch named child controls from it. CreateChildControls fills the provider, syndication type and
 * category lists, then loads any dictionary that InitSettings supplied beforehand. SaveSettings
 * reads the controls back into a new dictionary with the same keys. Changing the provider replaces
 * the cached manager and refills the categories, and the URL button opens a property editor dialog
 * whose result is written back through property descriptors.
 */
#region Using directives
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Telerik.Cms.Web;
using Telerik.Cms.Web.UI;
using Telerik.Cms.Engine;
using Telerik.Cms.Engine.Security;

using Telerik.Framework.Rss;
using Telerik.Framework.Web;
using Telerik.News.Configuration;
using Telerik.Rss;
using Telerik.Utilities.Reflection;

#endregion

namespace Telerik.News.WebControls.Rss
{
    /// <summary>
    /// Control for specifying settings for News rss control.
    /// </summary>
    public class RssSettingsControl : CompositeControl, IRssSettingsControl
    {
        #region Constants
        /// <summary>
        /// Passed to ControlUtils.GetTemplate as the layout template name, and also named in the
        /// WebSysTemplate attribute on ControlTemplatePath.
        /// </summary>
        private const string RssSettingsControlTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.RssSettingsControlTemplate.ascx";
        #endregion

        #region Private fields
        private ITemplate controlTemplate;
        private string controlTemplatePath;
        private GenericContainer ctrlContainer;
        private PropertyDescriptorCollection properties;
        /// <summary>
        /// Holds the dictionary passed to InitSettings until CreateChildControls reads it;
        /// SaveSettings replaces it with a new dictionary.
        /// </summary>
        private IDictionary<string, string> settings;
        private PropertyEditorDialog editorDialog;
        /// <summary>
        /// Null until Manager first needs it; the provider change handler and the settings load
        /// assign a new instance directly.
        /// </summary>
        private NewsManager manager;
        #endregion

        #region Public properties
        [WebSysTemplate(RssSettingsControlTemplateName, "RssSettingsControl_Desc", "/News", false, "2009-01-31")]
        public string ControlTemplatePath
        {
            get { return controlTemplatePath; }
            set { controlTemplatePath = value; }
        }

        protected virtual string LayoutTemplateName
        {
            get { return RssSettingsControlTemplateName; }
        }

        public ITemplate ControlTemplate
        {
            get
            {
                // Loaded once on first read; a template assigned through the setter before then is
                // used instead.
                if (controlTemplate == null)
                    controlTemplate = ControlUtils.GetTemplate(ControlTemplatePath, LayoutTemplateName, GetType(), GetType(), GetType(), ProviderName);
                return controlTemplate;
            }
            set { controlTemplate = value; }
        }
        
        public string ProviderName
        {
            get
            {
                // Kept in view state so the chosen provider survives postbacks; an unset value
                // reads as empty, which makes Manager fall back to the list's selection.
                object o = ViewState["ProviderName"];
                if (o == null) return string.Empty;
                return (string)o;
            }
            set
            {
                ViewState["ProviderName"] = value;
            }
        }

        public string SingleNewsUrl
        {
            // Reads and writes the text box directly, so touching this property instantiates the
            // template through Container.
            get { return this.SingleNewsUrlText.Text; }
            set { this.SingleNewsUrlText.Text = value; }
        }

        /// <summary>
        /// The manager is cached for the current provider, or the one the list shows while none is
        /// set; ProviderName_SelectedIndexChanged replaces it when the selection changes.
        /// </summary>
        private NewsManager Manager
        {
            get
            {
                if (manager == null)
                    manager = new NewsManager(string.IsNullOrEmpty(ProviderName) ? ProviderNameList.SelectedValue : ProviderName);
                return manager;

            }
        }

        private PropertyDescriptorCollection Properties
        {
            get
            {
                // Fetched once per instance and reused to find properties by name in the command,
                // text change and dialog handlers.
                if (properties == null)
                    properties = TypeDescriptor.GetProperties(this);
                return properties;
            }
        }

        protected virtual GenericContainer Container
        {
            get
            {
                // Every child control property goes through here, so the template is instantiated
                // only once per instance however often they are read.
                if (ctrlContainer == null)
                {
                    ctrlContainer = new GenericContainer();
                    ControlTemplate.InstantiateIn(ctrlContainer);
                }
                return ctrlContainer;
            }
        }

        protected virtual ListControl ProviderNameList
        {
            get
            {
                // Each of these lookups finds a control by its ID in the instantiated template, so
                // a custom template must supply controls with these IDs and types.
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

        protected virtual IEditableTextControl ItemsCount
        {
            get
            {
                return this.Container.GetControl<IEditableTextControl>("itemsCount", true);
            }
        }

         protected virtual IEditableTextControl SummaryLength
        {
            get
            {
                return this.Container.GetControl<IEditableTextControl>("summaryLength", true);
            }
        }

        protected virtual DropDownList SyndicationType
        {
            get
            {
                return this.Container.GetControl<DropDownList>("syndicationType", true);
            }
        }

        protected virtual IButtonControl SelectPostUrl
        {
            get
            {
                return this.Container.GetControl<IButtonControl>("selectSingleNewsUrl", true);
            }
        }

        protected virtual RadioButton AllNews
        {
            get
            {
                return this.Container.GetControl<RadioButton>("allNews", true);
            }
        }

        protected virtual RadioButton ChooseCategories
        {
            get
            {
                return this.Container.GetControl<RadioButton>("chooseCategories", true);
            }
        }

        protected virtual CheckBoxList CategoriesList
        {
            get
            {
                return this.Container.GetControl<CheckBoxList>("categoriesList", true);
            }
        }

        protected virtual HtmlGenericControl BlogsListDiv
        {
            get
            {
                return this.Container.GetControl<HtmlGenericControl>("blogsListDib", true);
            }
        }

        protected virtual HtmlGenericControl CheckBoxDiv
        {
            get
            {
                return this.Container.GetControl<HtmlGenericControl>("newsToChooseOptions", true);
            }
        }

        protected virtual HtmlGenericControl RadioButtonsUl
        {
            get
            {
                return this.Container.GetControl<HtmlGenericControl>("newsToChoose", true);
            }
        }

        protected virtual HtmlGenericControl SummaryLi
        {
            get
            {
                return this.Container.GetControl<HtmlGenericControl>("summaryLengthLi", true);
            }
        }

        protected virtual HtmlGenericControl ProviderNameLi
        {
            get
            {
                return this.Container.GetControl<HtmlGenericControl>("providerNameLi", true);
            }
        }
        #endregion

        /// <summary>
        /// This method does nothing, as we don't want to change the default container
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void RenderBeginTag(HtmlTextWriter writer)
        {
        }

        /// <summary>
        /// This method does nothing, as we don't want to change the default container
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void RenderEndTag(HtmlTextWriter writer)
        {
        }

        #region Control logic
        protected override void CreateChildControls()
        {
            // The dialog is added to Controls before the template container, which is added last
            // at the end of this method.
            this.editorDialog = new PropertyEditorDialog();
            editorDialog.TypeContainer = this;
            editorDialog.PropertyChanged += new PropertyValueChangedEventHandler(editorDialog_PropertyChanged);
            Controls.Add(editorDialog);

            // Its Name becomes the select button's CommandArgument and is used later to look the
            // property up again.
            PropertyDescriptor pdescr = this.Properties.Find("SingleNewsUrl", false);
            SingleNewsUrlText.TextChanged += new EventHandler(SingleNewsUrl_TextChanged);

            string[] registeredCPNames = null;

            // Provider names are collected only when more than one provider is configured;
            // otherwise the array stays null and no provider items are added here.
            int count = ConfigHelper.Handler.GenericContentProviders.Count;
            if (count > 1)
            {
                int index = 0;
                registeredCPNames = new string[count];
                foreach (GenericContentElement element in ConfigHelper.Handler.GenericContentProviders)
                {
                    // Providers the user cannot view leave their slot null; with three providers
                    // and only the first and third viewable, the array is [A, C, null].
                    if (new GlobalPermission((GlobalPermissions)NewsManager.SecurityRoots[element.ProviderName], Telerik.Security.Permissions.CrudRights.View).CheckDemand())
                    {
                        registeredCPNames[index++] = element.ProviderName;
                    }
                }
            }

            ProviderNameList.SelectedIndexChanged += new EventHandler(ProviderName_SelectedIndexChanged);
            // Posting back on selection lets ProviderName_SelectedIndexChanged refill the
            // categories for the new provider.
            ProviderNameList.AutoPostBack = true;
            
            if (registeredCPNames != null)
            {
                foreach (string s in registeredCPNames)
                {
                    if(!string.IsNullOrEmpty(s))
                        ProviderNameList.Items.Add(new ListItem(s.Replace('_',' '), s));
                }
            }

            // With fewer than two providers there is nothing to choose, so the row is hidden.
            this.ProviderNameLi.Visible = (ProviderNameList.Items.Count > 1);
            
            // The command name is a type name string that SelectSingleNewsUrl_Command passes on to
            // editorDialog.Show.
            SelectPostUrl.CommandName = "Telerik.Cms.Web.UI.UrlEditorWrapper, Telerik.Cms";
            SelectPostUrl.CommandArgument = pdescr.Name;
            SelectPostUrl.Command += new CommandEventHandler(SelectSingleNewsUrl_Command);
            
            // Item values are the names of the first three SyndicationType members in
            // underlying-value order; SaveSettings parses them back and OnPreRender compares
            // against "Summary", so the labels rely on that order.
            SyndicationType.Items.Add(new ListItem(Telerik.News.Resources.Messages.FullDD, Enum.GetValues(typeof(SyndicationType)).GetValue(0).ToString()));
            SyndicationType.Items.Add(new ListItem(Telerik.News.Resources.Messages.SummaryDD, Enum.GetValues(typeof(SyndicationType)).GetValue(1).ToString()));
            SyndicationType.Items.Add(new ListItem(Telerik.News.Resources.Messages.TitleOnlyDD, Enum.GetValues(typeof(SyndicationType)).GetValue(2).ToString()));

            // With no ProviderName yet, Manager uses the list's current selection, which is the
            // first item unless one was chosen.
            FillCategoryList();

            // Shown until saved settings below overwrite it.
            SummaryLength.Text = SummarySettings.Default.Count.ToString();

            // Saved values load only when InitSettings gave a non-empty dictionary before child
            // controls were created; the keys read with the indexer below must be present.
            if (settings != null && settings.Count > 0)
            {
                 string summarySetting;
                 SummarySettings summaryValue;
                if (this.settings.TryGetValue("SummarySettings", out summarySetting))
                {
                    summaryValue = SummarySettings.Parse(summarySetting);
                }
                else
                {
                    summaryValue = SummarySettings.Default;
                }

                // A stored count of zero or less falls back to the default count.
                if (summaryValue.Count > 0)
                {
                    this.SummaryLength.Text = summaryValue.Count.ToString();
                }
                else
                {
                    this.SummaryLength.Text = SummarySettings.Default.Count.ToString();
                }

                // The saved value must match one of the three item values added above.
                this.SyndicationType.SelectedValue = this.settings["SyndicationType"];
                // The category list is filled again for the saved provider, so the saved categories
                // below are matched against that provider's categories; a provider the list does
                // not hold, as one the user can no longer view, leaves the list's first provider.
                if (this.ProviderNameList.Items.FindByValue(this.settings["ProviderName"]) != null)
                {
                    // The chained assignment stores the provider in view state and selects it in
                    // the list in one step.
                    this.ProviderNameList.SelectedValue = this.ProviderName = this.settings["ProviderName"];
                    this.manager = new NewsManager(this.ProviderName);
                    FillCategoryList();
                }
                this.SingleNewsUrlText.Text = this.settings["ItemUrl"];
                this.ItemsCount.Text = this.settings["ItemCount"];
                // Holds category names separated by semicolons, as SaveSettings writes them; empty
                // means all news.
                string savedCategories = this.settings["FilterExpr"];
                if (string.IsNullOrEmpty(savedCategories))
                {
                    this.AllNews.Checked = true;
                    this.ChooseCategories.Checked = false;
                    this.CheckBoxDiv.Attributes["class"] = "RssBlogListAll";
                }
                else
                {
                    this.ChooseCategories.Checked = true;
                    this.AllNews.Checked = false;
                    // For "Sports;World", the items whose values are Sports and World are checked;
                    // names missing from the current provider's categories are ignored.
                    string[] categoryNames = savedCategories.Split(';');
                    foreach (string categoryName in categoryNames)
                    {
                        foreach (ListItem item in this.CategoriesList.Items)
                        {
                            if (item.Value == categoryName)
                            {
                                item.Selected = true;
                            }
                        }
                    }
                }
            }

            // Adding the container last puts the template's controls after the editor dialog in
            // the control tree.
            Controls.Add(Container);
        }

        private void FillCategoryList()
        {
            // Reads from Manager, so callers replace the manager first when the provider changes;
            // clearing the list keeps repeated calls from duplicating items, and previous checks
            // are lost.
            System.Collections.IList categories = this.Manager.Content.GetCategories();
            CategoriesList.Items.Clear();
            foreach (ICategory cat in categories)
            {
                // The name serves as both text and value, which is what FilterExpr stores and
                // matches.
                ListItem li = new ListItem(cat.CategoryName, cat.CategoryName);
                this.CategoriesList.Items.Add(li);
            }
        }

        private void ProviderName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new provider goes into view state and a new manager is created so
            // FillCategoryList reads that provider's categories.
            this.ProviderName = ((ListControl)sender).SelectedValue;
            this.manager = new NewsManager(this.ProviderName);
            FillCategoryList();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Sets the summary row's initial visibility on the server to match the selection; the
            // onchange script wired below toggles it afterwards.
            if (SyndicationType.SelectedValue == "Summary")
            {
                this.SummaryLi.Style.Add(HtmlTextWriterStyle.Display, "block");
            }
            else
            {
                this.SummaryLi.Style.Add(HtmlTextWriterStyle.Display, "none");
            }

            // The client functions called in the attributes and block below are expected to come
            // from this embedded script.
            Page.ClientScript.RegisterClientScriptResource(typeof(RssSettingsControl), "Telerik.News.Resources.Rss.js");

            SyndicationType.Attributes["onchange"] = "showLengthFieldNews(this, '" + this.SummaryLi.ClientID + "'); return false;";
            AllNews.Attributes["onclick"] = "manageCheckboxesNews('" + CheckBoxDiv.ClientID + "', this.value);";
            ChooseCategories.Attributes["onclick"] = "manageCheckboxesNews('" + CheckBoxDiv.ClientID + "', this.value);";

            // If neither radio button is checked, the category option's ID is sent to the client
            // script.
            string id = AllNews.Checked ? AllNews.ID : ChooseCategories.ID;
            // ClientScriptManager ignores a second registration with the same type and key, so
            // this block is emitted once per page.
            Page.ClientScript.RegisterClientScriptBlock(typeof(RssSettingsControl), Guid.Empty.ToString(),
                "setOnLoadNews('" + CheckBoxDiv.ClientID + "', '" + id + "');", true);
        }

        private void SelectSingleNewsUrl_Command(object sender, CommandEventArgs e)
        {
            // Holds the property name set as CommandArgument in CreateChildControls.
            string param = (string)e.CommandArgument;
            PropertyDescriptor prop = Properties.Find(param, false);

            // The dialog starts from the property's current value.
            object value = prop.Converter.ConvertToInvariantString(prop.GetValue(this));
            editorDialog.Show(param, e.CommandName, value, this);
        }

        private void SingleNewsUrl_TextChanged(object sender, EventArgs e)
        {
            // Typed text is converted by ReflectionHelper from the property's descriptor and
            // stored through that descriptor.
            string val = ((ITextControl)sender).Text;
            PropertyDescriptor p = this.Properties.Find("SingleNewsUrl", false);
            p.SetValue(this, ReflectionHelper.GetPropertyValueFromString(p, val));
        }

        private void editorDialog_PropertyChanged(object source, PropertyValueChangedEventArgs e)
        {
            // Applies the dialog's result to the named property of this control.
            SetProperty(this, Properties, e.PropertyName, e.PropertyValue);
        }

        private void SetProperty(object component, PropertyDescriptorCollection controlProperties, string name, object value)
        {
            PropertyDescriptor prop = controlProperties.Find(name, false);
            // For SingleNewsUrl the value is written twice, once by the descriptor and once
            // through the property in the switch; other names are written only by the descriptor.
            prop.SetValue(component, value);
            switch (name)
            {
                case "SingleNewsUrl":
                    SingleNewsUrl = (string)value;
                    break;
            }
        }

        #endregion

        #region IRssSettingsControl Members

        public void InitSettings(IDictionary<string, string> rssSettings)
        {
            // Only stored here; it must be called before child controls are created for the values
            // to appear.
            this.settings = rssSettings;
        }

        public IDictionary<string, string> SaveSettings()
        {
            // A new dictionary replaces the stored one, using the keys CreateChildControls reads.
            settings = new Dictionary<string, string>();
            settings["ProviderName"] = ProviderNameList.SelectedValue;
            settings["ItemUrl"] = this.SingleNewsUrlText.Text;
            settings["ItemCount"] = this.ItemsCount.Text;

            // If neither radio button is checked, no FilterExpr entry is written.
            if (AllNews.Checked)
            {
                settings["FilterExpr"] = "";
            }
            else if (ChooseCategories.Checked)
            {
                StringBuilder str = new StringBuilder();
                foreach (ListItem litem in this.CategoriesList.Items)
                {
                    if (litem.Selected)
                    {
                        str.Append(litem.Value);
                        str.Append(";");
                    }
                }
                // TrimEnd drops the trailing separator, so "Sports;World;" becomes "Sports;World";
                // no checked categories gives an empty string, which loads back as all news.
                settings["FilterExpr"] = str.ToString().TrimEnd(';');
            }

            
            settings["SyndicationType"] = SyndicationType.SelectedValue;
            // The selected value must name a SyndicationType member or Enum.Parse throws.
            SyndicationType type = (SyndicationType)Enum.Parse(typeof(SyndicationType), SyndicationType.SelectedValue);
            SummarySettings summarySettings;
            if (type == Telerik.Rss.SyndicationType.Full)
            {

                summarySettings = new SummarySettings();
            }
            else if (type == Telerik.Rss.SyndicationType.Summary)
            {
                // The length is parsed with int.Parse, so non-numeric text in the length box
                // throws a FormatException.
                summarySettings = new SummarySettings(
                    SummarySettings.SummaryMode.ByWordCount,
                    int.Parse(SummaryLength.Text),
                    false, new string[0]);
            }
            else
            {
                summarySettings = new SummarySettings("Title");
            }

            // Stored as a string that CreateChildControls reads back with SummarySettings.Parse.
            settings["SummarySettings"] = summarySettings.ToString();

            return settings;
        }
      
        #endregion
    }
}
