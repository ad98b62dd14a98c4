/*
 * Personalization panel where a user picks a default news provider. CreateChildControls puts the
 * layout template into a private container, fills its dropdown with the configured providers,
 * selects the saved default and wires the save button. Saving stores the selection under the
 * "defaultProvider" key for ModuleName. NewsControlPanel reads that same key under
 * NewsModule.ModuleName, so ModuleName has to hold that name for the saved choice to take effect
 * there. The panel is offered only to users with View rights on the news module when more than one
 * provider is configured.
 */
using System;
using System.Collections.Generic;
using Telerik.Cms.Web.UI;
using System.Web.UI;
using System.ComponentModel;
using Telerik.Framework.Web;
using System.Web.UI.WebControls;
using Telerik.News.Resources;
using Telerik.Utilities;
using Telerik.Personalization;
using Telerik.Security.Permissions;
using Telerik.News.Configuration;

namespace Telerik.News.WebControls.Admin
{
    public class NewsModulePersonalizationSetting : PersonalizationSettingPanel
	{

		/// <summary>
		/// Starts empty and is used as the module key when reading and saving "defaultProvider".
		/// </summary>
		string moduleName = string.Empty;

		internal string ModuleName
		{
			get { return moduleName; }
			set { moduleName = value; }
		}

        public override bool CanBecomeVisible
        {
            get
            {
                // With a single provider there is nothing to choose, so the panel stays hidden
                // even for permitted users.
                return Util.CheckPermissions(new NewsModule(), CrudRights.View) && NewsManager.ContentSettings.Count > 1;
            }
        }

        ITemplate _layoutTemplate;
        [PersistenceMode(PersistenceMode.InnerProperty), DefaultValue((string)null), Browsable(false)]
        [TemplateContainer(typeof(NewsModulePersonalizationSetting))]
        public virtual ITemplate LayoutTemplate
        {
            get
            {
                // Loaded once from TemplatePath; DefaultTemplate, which adds no controls, is the
                // type argument given for the fallback.
                if (_layoutTemplate == null)
                {
                    _layoutTemplate = ControlUtils.GetTemplate<DefaultTemplate>(this.TemplatePath);
                }
                return _layoutTemplate;
            }
            set
            {
                _layoutTemplate = value;
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        NewsModulePersonalizationSettingContainer _container;


        public NewsModulePersonalizationSetting() : base()
        {
            this.SettingText = Telerik.News.Resources.Messages.NewsSettingsTitle;
        }

        protected override void CreateChildControls()
        {
            // Clearing first means a rebuild never leaves two containers in the control tree.
            Controls.Clear();

            using (CodeBenchmark.Start())
            {
                this._container = new NewsModulePersonalizationSettingContainer(this);
                // The container has to hold the template's controls before its
                // ProviderDropDownList and SaveButton lookups run.
                this.LayoutTemplate.InstantiateIn(this._container);

                Controls.Add(this._container);

                // Find and bind controls
                if (this.Page != null)
                {
                    // Providers are bound only when the control is on a page.
                    LoadProviders(_container.ProviderDropDownList);
                    string defaultProvider = this.SettingManager.GetModuleValue<string>("defaultProvider", ModuleName);
                    if (!string.IsNullOrEmpty(defaultProvider))
                    {
                        // A saved provider that is not in the current list is ignored, and the
                        // list keeps its default selection.
                        SelectListByValue(_container.ProviderDropDownList, defaultProvider);
                    }
                    _container.SaveButton.Click += SaveClicked;
                }
            }
        }

        private void SaveSettings()
        {
            using (CodeBenchmark.Start())
            {
                // Stores the selected provider name, which LoadProviders also uses as the item
                // value.
                this.SettingManager.SaveModuleValue<string>("defaultProvider", ModuleName, this._container.ProviderDropDownList.SelectedItem.Value);
            }
            // The false argument and the confirmation message go to the base save event.
            this.RaiseSaveClicked(false, Messages.NewsSettingsSaved);
        }

        private void SaveClicked(object sender, EventArgs e)
        {
            this.SaveSettings();
        }

        private static void LoadProviders(ListControl list)
        {
            // The list is cleared first, so repeated loads do not duplicate entries.
            list.Items.Clear();
            foreach (KeyValuePair<string, GenericContentElement> item in NewsManager.ContentSettings)
            {
                // The provider name serves as both the display text and the value.
                list.Items.Add(new ListItem(item.Value.ProviderName, item.Value.ProviderName));
            }
        }

        private static void SelectListByValue(ListControl list, string value)
        {
            // Matching is by item value; when nothing matches, the selection is left unchanged.
            ListItem lstItem = list.Items.FindByValue(value);
            if (lstItem != null)
            {
                list.SelectedIndex = list.Items.IndexOf(lstItem);
            }
        }


        /// <summary>
        /// Gives typed, cached access to the template controls the panel needs, found by their IDs.
        /// </summary>
        private class NewsModulePersonalizationSettingContainer : GenericContainer<NewsModulePersonalizationSetting>
        {
            ListControl _ddlProvider;
            public ListControl ProviderDropDownList
            {
                get
                {
                    if (_ddlProvider == null)
                    {
                        _ddlProvider = base.FindRequiredControl<ListControl>("ProviderDropDownList");
                    }
                    return this._ddlProvider;
                }
            }

            IButtonControl _btnSave;
            public IButtonControl SaveButton
            {
                get
                {
                    if (_btnSave == null)
                    {
                        // The save control is looked up as a WebControl and cast, so the
                        // template's "SaveNewsButton" must also implement IButtonControl or the
                        // cast throws.
                        _btnSave = (IButtonControl)base.FindRequiredControl<WebControl>("SaveNewsButton");
                    }
                    return _btnSave;
                }
            }

            public NewsModulePersonalizationSettingContainer(NewsModulePersonalizationSetting owner)
                : base(owner)
            {
            }
        }

        /// <summary>
        /// Template that instantiates no controls.
        /// </summary>
        private class DefaultTemplate : ITemplate
        {
            #region ITemplate Members

            public void InstantiateIn(Control container)
            {
            }

            #endregion
        }

    }
}
