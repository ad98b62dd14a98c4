using System.Configuration;

namespace Telerik.News.Configuration
{
	/// <summary>
	/// Represents the "telerik/news" configuration section: the default content provider and the
	/// settings of every news content provider.
	/// </summary>
	public class SectionHandler : ConfigurationSection
	{
		/// <summary>
		/// Gets or sets the name of the content provider used when none is given.
		/// </summary>
		[ConfigurationProperty("defaultContentProvider", DefaultValue = "", IsRequired = false)]
		public string DefaultContentProvider
		{
			get { return (string)this["defaultContentProvider"]; }
			set { this["defaultContentProvider"] = value; }
		}

		/// <summary>
		/// Gets the settings of the configured news content providers.
		/// </summary>
		[ConfigurationProperty("genericContentProviders", IsDefaultCollection = false)]
		[ConfigurationCollection(typeof(GenericContentSettingsCollection))]
		public GenericContentSettingsCollection GenericContentProviders
		{
			get { return (GenericContentSettingsCollection)this["genericContentProviders"]; }
		}
	}
}
