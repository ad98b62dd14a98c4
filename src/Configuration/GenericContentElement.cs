using System;
using System.Configuration;
using Telerik.Rss;
using Telerik.Framework.Configuration.ConfigurationElements;
using Telerik.News.Resources;

namespace Telerik.News.Configuration
{
	/// <summary>
	/// Customizes the news content provider with the specified settings.
	/// </summary>
	public class GenericContentElement : ConfigurationElement
	{
		#region Constructors

		/// <summary>
		/// Used by the configuration system when loading. Every property keeps its declared default
		/// until it is set.
		/// </summary>
		public GenericContentElement()
		{ }

		/// <summary>
		/// For elements built in code. The name given here is the key used by
		/// GenericContentSettingsCollection.
		/// </summary>
		public GenericContentElement(string providerName)
		{
			this.ProviderName = providerName;
		}
		#endregion

		/// <summary>
		///  Gets or sets the name of this concrete news content provider
		/// </summary>
		[ConfigurationProperty("providerName", DefaultValue = "", IsRequired = true)]
		public string ProviderName
		{
			get { return (string)this["providerName"]; }
			set { this["providerName"] = value; }
		}

        /// <summary>
        ///  Returns the provider name. Left for backward compatibility.
        /// </summary>
        [Obsolete("Use the GenericContentElement.ProviderName instead.")]
        [ConfigurationProperty("providerName", DefaultValue = "", IsRequired = true)]
        public string ProvierName
        {
            // Reads and writes the same "providerName" entry as ProviderName, so setting either
            // one changes both.
            get { return (string)this["providerName"]; }
            set { this["providerName"] = value; }
        }

		/// <summary>
		/// Gets or sets the field that represents the publication date field
		/// </summary>
		[ConfigurationProperty("publicationDateField", DefaultValue = "Publication_Date", IsRequired = true)]
		public string PublicationDateField
		{
			get
			{
				// Returns the field name, not a date. NewsManager exposes this value as
				// PublicationDateField.
				return (string)this["publicationDateField"];
			}
			set
			{
				this["publicationDateField"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the field that represents the expiration date field.
		/// </summary>
		[ConfigurationProperty("expirationDateField", DefaultValue = "Expiration_Date", IsRequired = true)]
		public string ExpirationDateField
		{
			// Because IsRequired is true, the attribute must appear on each configured element;
			// the default applies to elements created in code.
			get { return (string)this["expirationDateField"]; }
			set { this["expirationDateField"] = value; }
		}

		/// <summary>
		/// Gets or sets the field that represents the images field.
		/// Returns default(e.g. "Thumbnail") when no setting value exists.
		/// </summary>
		[ConfigurationProperty("thumbnailUrlField", DefaultValue = "Thumbnail", IsRequired = true)]
		public string ThumbnailUrlField
		{
			// This is the name of a content field holding the thumbnail url, not the url itself.
			get { return (string)this["thumbnailUrlField"]; }
			set { this["thumbnailUrlField"] = value; }
		}

		/// <summary>
		/// Gets or sets the format that will be applied to the url of the news
		/// </summary>
		[ConfigurationProperty("urlRewriteFormat", DefaultValue = "[Publication_Date]/[Title]", IsRequired = true)]
		public string UrlRewriteFormat
		{
			// The raw format string is returned. Nothing in this class applies it.
			get { return (string)this["urlRewriteFormat"]; }
			set { this["urlRewriteFormat"] = value; }
		}

		/// <summary>
		/// Gets or sets the format that will be applied to the date time in the Url of the news item.
		/// </summary>
		[ConfigurationProperty("urlDateTimeFormat", DefaultValue = "yyyy/MM/dd", IsRequired = true)]
		public string UrlDateTimeFormat
		{
			// Returned as stored. Nothing here checks that it is a valid date-time format.
			get { return (string)this["urlDateTimeFormat"]; }
			set { this["urlDateTimeFormat"] = value; }
		}

		/// <summary>
		/// Gets the char that will replace all whitespace characters in the Url of the news item.
		/// </summary>
		[ConfigurationProperty("urlWhitespaceChar", DefaultValue = "-", IsRequired = true)]
		public string UrlWhitespaceChar
		{
			// Stored as a string, so nothing here limits it to one character.
			get { return (string)this["urlWhitespaceChar"]; }
			set { this["urlWhitespaceChar"] = value; }
		}

		/// <summary>
		/// Gets or sets the template used for newslist outside of designer.
		/// </summary>
		[ConfigurationProperty("newsListTemplate", DefaultValue = "~/Sitefinity/ControlTemplates/News/NewsList.ascx", IsRequired = false)]
		public string NewsListTemplate
		{
			// An application-relative "~/" path. It is optional, so the default is used when the
			// attribute is absent.
			get { return (string)this["newsListTemplate"]; }
			set { this["newsListTemplate"] = value; }
		}

		/// <summary>
		/// Gets or sets the template used for single news topics outside of designer.
		/// </summary>
		[ConfigurationProperty("singleNewsTemplate", DefaultValue = "~/Sitefinity/ControlTemplates/News/SingleNews.ascx", IsRequired = false)]
		public string SingleNewsTemplate
		{
			get { return (string)this["singleNewsTemplate"]; }
			set { this["singleNewsTemplate"] = value; }
		}

        /// <summary>
        /// Gets or sets the template used for the multi-select news dialog.
        /// </summary>
        [ConfigurationProperty("selectNewsDialogTemplate", DefaultValue = "~/Sitefinity/Admin/ControlTemplates/News/SelectNewsDialog.ascx", IsRequired = false)]
        public string SelectNewsDialogTemplate
        {
            get { return (string)this["selectNewsDialogTemplate"]; }
            set { this["selectNewsDialogTemplate"] = value; }
        }

		/// <summary>
		/// Gets or sets the setting of the output caching performed on this URL.
		/// </summary>
		/// <value>The url cache mode.</value>
		[ConfigurationProperty("urlCacheMode", DefaultValue = "All", IsRequired = false)]
		public UrlCacheMode UrlCacheMode
		{
			// The configuration system converts the stored value to the UrlCacheMode enum. The
			// default is "All".
			get { return (UrlCacheMode)this["urlCacheMode"]; }
			set { this["urlCacheMode"] = value; }
		}

		/// <summary>
		/// Gets or sets the control template for the personalization setting control.
		/// </summary>
		/// <value>The setting template.</value>
		[ConfigurationProperty("personalizationSettingTemplate", DefaultValue = "~/Sitefinity/Admin/ControlTemplates/Personalization/NewsSettings.ascx", IsRequired = false)]
		public string SettingTemplate
		{
			// The config attribute name differs from the property name
			// ("personalizationSettingTemplate").
			get { return (string)this["personalizationSettingTemplate"]; }
			set { this["personalizationSettingTemplate"] = value; }
		}

		/// <summary>
		/// Gets or sets the control template for the dashboard providers item in the personalization dashboard.
		/// </summary>
		/// <value>The setting template.</value>
		[ConfigurationProperty("personalizationDashboardItemTemplate", DefaultValue = "~/Sitefinity/Admin/ControlTemplates/Personalization/NewsDashboard.ascx", IsRequired = false)]
		public string DashboardItemTemplate
		{
			// The config attribute name is "personalizationDashboardItemTemplate".
			get { return (string)this["personalizationDashboardItemTemplate"]; }
			set { this["personalizationDashboardItemTemplate"] = value; }
		}

		/// <summary>
		/// Gets or sets the default setting order in the provider's sortable collection.
		/// </summary>
		/// <value>The setting order.</value>
		[ConfigurationProperty("settingOrder", DefaultValue = 4, IsRequired = false)]
		public int SettingOrder
		{
			// Gives this provider's position in the sortable collection. The default is 4.
			get { return (int)this["settingOrder"]; }
			set { this["settingOrder"] = value; }
		}
	}
}
