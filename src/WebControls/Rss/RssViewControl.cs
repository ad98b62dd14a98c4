/*
 * Shows the saved RSS feed settings of a news control as read-only text in a panel built from a
 * template. InitializeSettings must hand over the settings dictionary before CreateChildControls
 * runs, because that method reads it without a null check. CreateChildControls loads the template
 * through ItemTemplate and instantiates it into the single Container, and the control-lookup
 * properties fetch named controls from that container. Each raw setting passes through GetValue,
 * which turns empty or coded values into localized display text, and two list rows are hidden when
 * their setting does not apply.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Cms.Engine;
using Telerik.Cms.Web.UI;
using Telerik.Cms.Engine.Security;
using Telerik.Framework.Search;
using Telerik.Framework.Web;
using Telerik.News;
using Telerik.News.Resources;
using Telerik.News.WebControls;
using Telerik.Security.Permissions;
using Telerik.Security;
using Telerik.Framework.Rss;

namespace Telerik.News.WebControls.Rss
{
    public class RssViewControl : CompositeControl, IRssViewControl
    {
        #region Constants

        /// <summary>
        /// Embedded template resource that reaches ControlUtils.GetTemplate through
        /// LayoutTemplateName and is also named in the WebSysTemplate attribute on TemplatePath.
        /// </summary>
        private const string RssViewControlTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.RssViewSettingsControl.ascx";

        #endregion Constants

        #region Fields

        private GenericContainer container;
        private ITemplate itemTemplate;
        private string itemTemplatePath;
        private IDictionary<string, string> settings;

        #endregion Fields

        #region Properties

        [WebSysTemplate(RssViewControlTemplateName, "RssViewControl_Desc", "/News", false, "2009-01-31")]
        public string TemplatePath
        {
            get { return this.itemTemplatePath; }
            set { this.itemTemplatePath = value; }
        }

        protected virtual string LayoutTemplateName
        {
            get { return RssViewControlTemplateName; }
        }

        public ITemplate ItemTemplate
        {
            get
            {
                if (this.itemTemplate == null)
                {
                    // Fetched once and cached in the field; both the template path and the
                    // embedded layout name go to ControlUtils.GetTemplate, with this control's
                    // runtime type for each type argument.
                    this.itemTemplate = ControlUtils.GetTemplate(this.TemplatePath, this.LayoutTemplateName, this.GetType(), this.GetType(), this.GetType(), String.Empty);
                }
                return this.itemTemplate;
            }
        }

        protected virtual GenericContainer Container
        {
            get
            {
                // Created and filled only on first access, so every lookup property below finds
                // its controls in the same instance that CreateChildControls adds to Controls.
                if (this.container == null)
                {
                    this.container = new GenericContainer();
                    this.ItemTemplate.InstantiateIn(this.container);
                }
                return this.container;
            }
        }

        protected virtual ITextControl ItemsCount
        {
            get { return this.Container.GetControl<ITextControl>("ItemCount", true); }
        }

        protected virtual ITextControl SummaryLength
        {
            get { return this.Container.GetControl<ITextControl>("SummaryLength", true); }
        }

        protected virtual ITextControl SyndicationType
        {
            get { return this.Container.GetControl<ITextControl>("SyndicationType", true); }
        }

        protected virtual ITextControl SingleNewsUrl
        {
            get { return this.Container.GetControl<ITextControl>("SingleNewsUrl", true); }
        }

        protected virtual ITextControl SelectedCategories
        {
            get { return this.Container.GetControl<ITextControl>("SelectedCategories", true); }
        }

        protected virtual ITextControl NewsProvider
        {
            get { return this.Container.GetControl<ITextControl>("NewsProvider", true); }
        }

        /// <summary>
        /// The Li properties return the list-item elements that wrap a setting, so a whole row can
        /// be hidden and not just its value text.
        /// </summary>
        protected virtual HtmlGenericControl NewsProviderLi
        {
            get { return this.Container.GetControl<HtmlGenericControl>("NewsProviderLi", true); }
        }

        protected virtual HtmlGenericControl SummaryLengthLi
        {
            get { return this.Container.GetControl<HtmlGenericControl>("SummaryLengthLi", true); }
        }

        #endregion Properties

        #region Methods

        protected override void CreateChildControls()
        {
            string summarySettingsExpression;
            SummarySettings summarySettings;

            // A missing SummarySettings entry falls back to SummarySettings.Default, but the keys
            // read further down use the indexer without a fallback and must be present.
            if (this.settings.TryGetValue("SummarySettings", out summarySettingsExpression))
            {
                summarySettings = SummarySettings.Parse(summarySettingsExpression);
            }
            else
            {
                summarySettings = SummarySettings.Default;
            }

            // The summary length row starts visible only in Auto mode, where Count is shown as its
            // value; the syndication check further down can still hide it.
            if (summarySettings.Mode == SummarySettings.SummaryMode.Auto)
            {
                this.SummaryLengthLi.Visible = true;
                this.SummaryLength.Text = summarySettings.Count.ToString();
            }
            else
            {
                this.SummaryLengthLi.Visible = false;
            }

            // Each raw value goes through GetValue; for example a SyndicationType of Summary
            // becomes Messages.SummaryDD, and an empty ItemCount becomes Messages.NotSet.
            this.NewsProvider.Text = this.GetValue("ProviderName", settings["ProviderName"]);
            this.ItemsCount.Text = this.GetValue("ItemCount", settings["ItemCount"]);
            this.SyndicationType.Text = this.GetValue("SyndicationType", settings["SyndicationType"]);           
            this.SingleNewsUrl.Text = this.GetValue("ItemUrl", settings["ItemUrl"]);
            this.SelectedCategories.Text = this.GetValue("FilterExpr", settings["FilterExpr"]);

            // GetValue maps an empty ProviderName to an empty string, so the provider row is
            // hidden when no provider was saved.
            if (String.IsNullOrEmpty(this.NewsProvider.Text))
            {
                this.NewsProviderLi.Visible = false;
            }

            // Compares against the localized text because GetValue has already replaced the raw
            // Summary value; any other type, including an empty one shown as NotSet, hides the
            // summary length row even in Auto mode.
            if (this.SyndicationType.Text != Messages.SummaryDD)
            {
                this.SummaryLengthLi.Visible = false;
            }

            this.Controls.Add(this.Container);
        }

        /// <summary>
        /// Maps a setting key and its raw value to the text shown. Keys not listed here and
        /// unrecognized syndication types give an empty string.
        /// </summary>
        private string GetValue(string key, string value)
        {
            switch (key)
            {
                case "ItemCount":
                {
                    if (String.IsNullOrEmpty(value))
                    {
                        return Messages.NotSet;
                    }
                    else
                    {
                        return value;
                    }
                }
                case "ProviderName":
                {
                    if (String.IsNullOrEmpty(value))
                    {
                        return String.Empty;
                    }
                    else
                    {
                        return value;
                    }
                }
                case "FilterExpr":
                {
                    StringBuilder categoryValues = new StringBuilder();

                    if (String.IsNullOrEmpty(value))
                    {
                        return Messages.AllNews;
                    }
                    else
                    {
                        // Categories separated by semicolons are joined with commas: a;b becomes
                        // "a, b, ", and removing everything from the last comma leaves "a, b".
                        foreach (string categoryValue in value.Split(';'))
                        {
                            categoryValues.Append(categoryValue);
                            categoryValues.Append(", ");
                        }

                        return categoryValues.ToString().Remove(categoryValues.ToString().LastIndexOf(','));
                    }
                }
                case "ItemUrl":
                {
                    if (String.IsNullOrEmpty(value))
                    {
                        return Messages.NotSet;
                    }
                    else
                    {
                        return value;
                    }
                }
                case "SummarySettings":
                {
                    if (String.IsNullOrEmpty(value))
                    {
                        return Messages.NotSet;
                    }
                    else
                    {
                        return value;
                    }
                }
                case "SyndicationType":
                {
                    if (String.IsNullOrEmpty(value))
                    {
                        return Messages.NotSet;
                    }
                    else
                    {
                        // Only these three raw values have display text; anything else falls
                        // through to the empty string after the switch.
                        switch (value)
                        {
                            case "Full":
                            {
                                return Messages.FullDD;
                            }
                            case "Summary":
                            {
                                return Messages.SummaryDD;
                            }
                            case "TitleOnly":
                            {
                                return Messages.TitleOnlyDD;
                            }
                        }
                    }
                    return String.Empty;
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Stores only the reference; the dictionary's contents are read when CreateChildControls
        /// runs.
        /// </summary>
        public void InitializeSettings(IDictionary<string, string> rssSettings)
        {
            this.settings = rssSettings;
        }

        #endregion Methods
    }
}
