using System.Configuration;

namespace Telerik.News.Configuration
{
	/// <summary>
	/// Contains convenience methods for accessing the application's configuration.
	/// </summary>
	public class ConfigHelper
	{
		/// <summary>
		/// Contains an instance of the current configuration handler.
		/// </summary>
		public static SectionHandler Handler
		{
			get
			{
				return handler;
			}
		}

		#region Fields

		/// <summary>
		/// Read once when the type is first used. This is null if the "telerik/news" section is not
		/// declared, and the cast throws if the section has another handler type.
		/// </summary>
		private static SectionHandler handler = (SectionHandler)ConfigurationManager.GetSection("telerik/news");

		#endregion
	}
}
