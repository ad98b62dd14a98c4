using System;
using System.Configuration;

namespace Telerik.News.Configuration
{
	/// <summary>
	/// Represents a content provider settings collection. This collection can contain
	/// multiple content providers.
	/// </summary>
	public class GenericContentSettingsCollection : ConfigurationElementCollection
	{
		#region ConfigurationElementCollection Overrides
		protected override ConfigurationElement CreateNewElement()
		{
			return new GenericContentElement();
		}

		/// <summary>
		/// The element name becomes the provider name, which is also this collection's key.
		/// </summary>
		protected override ConfigurationElement CreateNewElement(string elementName)
		{
			return new GenericContentElement(elementName);
		}

		/// <summary>
		/// Entries are keyed by provider name, so two providers are told apart only by that name.
		/// </summary>
		protected override Object GetElementKey(ConfigurationElement element)
		{
			return ((GenericContentElement)element).ProviderName;
		}
		#endregion

		/// <summary>
		/// Inserts the specified generic content element to the generic provider collection.
		/// </summary>
		/// <param name="element"></param>
		public void Insert(GenericContentElement element)
		{
			// BaseAdd appends using the key from GetElementKey.
			BaseAdd(element);
		}


	}
}
