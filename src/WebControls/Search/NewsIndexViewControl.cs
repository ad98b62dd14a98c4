/*
 * Shows the saved NewsPageUrl index setting as read-only text in a panel built from a template.
 * InitializeSettings must supply a dictionary that holds a NewsPageUrl entry before
 * CreateChildControls reads it. The template is loaded and instantiated once into a cached
 * container, and the resultsPageUrl control in it receives the value after GetValue maps empty
 * input to the localized NotSet text.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

using Telerik.Framework.Web;
using Telerik.Framework.Search;
using Telerik.Cms.Engine;
using Telerik.Cms.Web.UI;
using Telerik.News.Resources;

namespace Telerik.News.WebControls.Search
{
    public class NewsIndexViewControl : CompositeControl, ISearchViewControl
    {
        #region Constants

        private const string NewsIndexViewControlTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.NewsIndexViewSettingsControl.ascx";

        #endregion Constants

        #region Fields

        private GenericContainer container;
        private ITemplate itemTemplate;
        private string layoutTemplatePath;

        private IDictionary<string, string> settings;

        #endregion Fields

        #region Properties

        [WebSysTemplate(NewsIndexViewControlTemplateName, "NewsIndexViewControl_Desc", "/News", false, "2009-01-31")]
        public string TemplatePath
        {
            get { return this.layoutTemplatePath; }
            set { this.layoutTemplatePath = value; }
        }

        protected virtual string LayoutTemplateName
        {
            get { return NewsIndexViewControlTemplateName; }
        }

        public ITemplate ItemTemplate
        {
            get
            {
                if (this.itemTemplate == null)
                {
                    // Cached after the first read; unlike the settings control, no provider name
                    // is passed to GetTemplate.
                    this.itemTemplate = ControlUtils.GetTemplate(this.TemplatePath, this.LayoutTemplateName, this.GetType(), this.GetType(), this.GetType(), String.Empty);
                }
                return this.itemTemplate;
            }
        }

        protected virtual GenericContainer Container
        {
            get
            {
                // Created only on first access, so ResultsPageUrlText and CreateChildControls work
                // on the same container instance.
                if (this.container == null)
                {
                    this.container = new GenericContainer();
                    this.ItemTemplate.InstantiateIn(this.container);
                }
                return this.container;
            }
        }

        protected virtual ITextControl ResultsPageUrlText
        {
            get { return this.Container.GetControl<ITextControl>("resultsPageUrl", true); }
        }

        #endregion Properties

        #region Methods

        protected override void CreateChildControls()
        {
            this.ResultsPageUrlText.Text = this.GetValue("NewsPageUrl", settings["NewsPageUrl"]);
            this.Controls.Add(this.Container);
        }

        /// <summary>
        /// Only the NewsPageUrl key is handled; any other key gives an empty string whatever its
        /// value.
        /// </summary>
        private string GetValue(string key, string value)
        {
            switch (key)
            {
                case "NewsPageUrl":
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                    else
                    {
                        return Messages.NotSet;
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Stores only the reference; the contents are read when the child controls are created.
        /// </summary>
        public void InitializeSettings(IDictionary<string, string> indexSettings)
        {
            this.settings = indexSettings;
        }

        #endregion Methods
    }
}
