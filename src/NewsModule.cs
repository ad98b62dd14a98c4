using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;

using Telerik.Cms.Engine;
using Telerik.Cms.Web;
using Telerik.Cms.Web.UI;
using Telerik.News.Configuration;
using Telerik.News.Resources;
using Telerik.News.WebControls;
using Telerik.News.WebControls.Admin;
using Telerik.Personalization;
using Telerik.Personalization.Configuration;
using Telerik.Rss;
using Telerik.Rss.Configuration;
using Telerik.Security.Permissions;
using Telerik.Utilities;
using Telerik.Web;
using Telerik.Framework.Search;
using Telerik.Framework.Search.Configuration;
using Telerik.News.WebControls.Search;
using Telerik.Framework.Search.Configuration.Elements;

namespace Telerik.News
{
	/// <summary>
	/// News Module class.
	/// </summary>
	public class NewsModule : SecuredModule, IRssProviderModule, IPersonalizedModule, IPersonalizedDashboard, IPersonalizationRecentItemProvider, IIndexingSupportModule
	{
		/// <summary>
		/// This name serves as the module Name, as the recent item Type and in admin URLs. Changing
		/// it changes all three.
		/// </summary>
		internal const string ModuleName = "News";

		#region Constructor
		/// <summary>
		/// Creates instance of the <see cref="NewsModule"/> class.
		/// </summary>
		public NewsModule()
		{
		}
		#endregion

		#region IModule Members
		/// <summary>
		/// Gets the name of the news module.
		/// </summary>
		/// <value>The string that represents the module name.</value>
		public override string Name
		{
			get
			{
				return NewsModule.ModuleName;
			}
		}
		/// <summary>
		/// Gets the title of the news module.
		/// </summary>
		/// <value>The string that represents the module title.</value>
		public override string Title
		{
			get
			{
				return Messages.ModuleTitle;
			}
		}
		/// <summary>
		/// Gets the description of the news module.
		/// </summary>
		/// <value>The string that represents the module description.</value>
		public override string Description
		{
			get
			{
				return Messages.ModuleDescription;
			}
		}
		/// <summary>
		/// Gets the controls for the news module,
		/// </summary>
		/// <value>The generic list containing tuples for each control in the news module.</value>
		public override System.Collections.Generic.IList<IToolboxItem> Controls
		{
			get
			{
				ToolboxItem[] toolboxItems = new ToolboxItem[2];
				toolboxItems[0] = new Telerik.News.WebControls.NewsViewToolboxItem();
				toolboxItems[1] = new NewsArchiveToolboxItem();
				return new List<IToolboxItem>(toolboxItems);
			}
		}
		/// <summary>
		/// Gets the control panel associated with the news module.
		/// </summary>
		/// <returns>The <see cref="Control"/> instance, representing the control panel.</returns>
		public override System.Web.UI.Control CreateControlPanel(TemplateControl parent)
		{
			return new NewsControlPanel();
		}
		/// <summary>
		/// Override this function if you have Admin toolbox controls.
		/// </summary>
		public override IControlPanelCommand[] CreateToolBoxControls(TemplateControl parent)
		{
			// This module adds no admin toolbox commands and returns an empty array rather than
			// null.
			return new IControlPanelCommand[0];
		}
		#endregion

		#region ISecurityModule Members

		/// <summary>
		/// Gets ISecured portion of the current module.
		/// </summary>
		/// <value>ISecured instance representing the current module.</value>
		public override ISecured SecurityRoot
		{
			get
			{
				// The root for the configured default provider is returned. This indexer throws
				// KeyNotFoundException if SecurityRoots has no entry under that name.
				return SecurityRoots[Telerik.News.Configuration.ConfigHelper.Handler.DefaultContentProvider];
			}
		}

		/// <summary>
		/// Gets the dictionary of the ISecured members for each data provider.
		/// </summary>
		public override IDictionary<string, ISecured> SecurityRoots
		{
			get
			{
				return NewsManager.SecurityRoots;
			}
		}
		#endregion

		#region IRssProviderModule Members

		/// <summary>
		/// Gets the array of the rss providers that are implemented in the current module.
		/// </summary>
		/// <returns>the array of the rss providers that are implemented in the current module.</returns>
		public RssProviderInfo[] GetRssProviders()
		{
			// Type names are qualified with this module's assembly, so the provider, settings
			// control and view control must live in the same assembly as NewsModule.
			return new RssProviderInfo[] { new RssProviderInfo(
				"News Rss Provider", 
				typeof(Telerik.News.Rss.RssChannelProvider).FullName + ", " + this.GetType().Assembly.FullName, 
				new Dictionary<string,string>(), 
				typeof(Telerik.News.WebControls.Rss.RssSettingsControl).FullName + ", " + this.GetType().Assembly.FullName, 
				typeof(Telerik.News.WebControls.Rss.RssViewControl).FullName + ", " + this.GetType().Assembly.FullName)
			};
		}
		#endregion

		#region IPersonalizedDashboard Members

		/// <summary>
		/// Gets the settings for the dashboard page defined in web module.
		/// </summary>
		public IDictionary<string, string> DashboardSettings
		{
			get
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				// The setting is offered only to users who can view news, the same check that
				// guards the dashboard panel and the recent items.
				if (HasRecentNewsPermission)
				{
					dictionary.Add("showLastModifiedNews", Messages.ShowLastModifiedNews);
				}
								
				return dictionary;
			}
		}

		/// <summary>
		/// Gets list of dashboard items for the dashboard page defined in web module.
		/// </summary>
		public IList<IPersonalizedDashboardItem> DashboardItems
		{
			get
			{
				using (CodeBenchmark.Start())
				{
					IList<IPersonalizedDashboardItem> result = new List<IPersonalizedDashboardItem>();
					// The panel is shown only when the user has View rights and the stored global
					// "showLastModifiedNews" flag is true. The configured dashboard visibility is
					// the default when no value is stored.
					if (HasRecentNewsPermission && PersonalizationManager.DefaultInstance.GetGlobalValue<bool>(
						"showLastModifiedNews",
						Telerik.Personalization.Configuration.ConfigHelper.Handler.DashboardVisibilitySettings.IsVisible("showLastModifiedNews")))
					{
						PersonalizedDashboardItem item = new PersonalizedDashboardItem();
						item.ModuleName = this.Name;
						item.Title = Messages.ShowLastModifiedNews;
						item.CloseSettingKey = "showLastModifiedNews";
						item.RowPerPageSettingKey = "modifiedNewsRowPerPage";
						NewsManager mgr = new NewsManager(String.Empty);
						item.TemplatePath = mgr.SettingsElement.DashboardItemTemplate;
						// Column 1 holds the provider name. It is shown only when there are
						// several providers, matching the title format used for recent items.
						item.ProviderColumnIndex = 1;
						item.ShowProviderName = HasMultipleProvider;
						// Rows per page comes from per-module personalization and defaults to 5.
						int rowPerPage = PersonalizationManager.DefaultInstance.GetModuleValue<int>("modifiedNewsRowPerPage", this.Name, 5);
						item.DataSource = GetRecentNewsList(rowPerPage);

						// Saving new panel settings reloads the data with the chosen row count, so
						// the panel reflects the change without rebuilding the item.
						item.Saved += delegate(object sender, PersonalizedDashboardItemSettingSaveEventArgs e)
						{
							PersonalizedDashboardItem dashboardItem = sender as PersonalizedDashboardItem;
							dashboardItem.DataSource = GetRecentNewsList(e.RowPerPage);
						};
						result.Add(item);
					}
					return result;
				}
			}
		}

		#endregion

		#region IPersonalizedParent Members

		/// <summary>
		/// Creates settings panel.
		/// </summary>
		public IPersonalizationSetting CreateSettingPanel()
		{
			NewsModulePersonalizationSetting setting = new NewsModulePersonalizationSetting();
			NewsManager settingsMgr = new NewsManager(String.Empty);
			setting.ModuleName = this.Name;
			setting.SettingOrder = settingsMgr.SettingsElement.SettingOrder;
			setting.TemplatePath = settingsMgr.SettingsElement.SettingTemplate;
			return setting;
		}

		#endregion

		/// <summary>
		/// Gets recently modified news items for the specified user.
		/// </summary>
		/// <param name="userName">The specified user.</param>
		/// <param name="count">The specified item count.</param>
		public IList<PersonalizationRecentItem> GetRecentItems(string userName, int count)
		{
			using (CodeBenchmark.Start())
			{
				List<PersonalizationRecentItem> result = new List<PersonalizationRecentItem>();
				if (HasRecentNewsPermission)
				{
					// The full list is fetched unpaged because filtering by owner happens
					// afterwards. Trimming first could drop the user's own items.
					List<RecentNews> newsList = GetRecentNewsList(-1);
					if (newsList != null && newsList.Count > 0)
					{
						bool hasMultipleProvider = HasMultipleProvider;
						for (int i = 0; i < newsList.Count; ++i)
						{
							// Ownership is matched by user name without regard to case. Items
							// appear newest first because the source list is already sorted that
							// way.
							if (String.Compare(newsList[i].Owner, userName, StringComparison.OrdinalIgnoreCase) == 0)
							{
								PersonalizationRecentItem item = new PersonalizationRecentItem();
								item.Type = ModuleName;
								if (hasMultipleProvider)
								{
									// The provider name is added to the title only when several
									// providers exist, so same-titled items from different
									// providers can be told apart.
									item.Title = String.Format(CultureInfo.CurrentCulture, "{0} ({1})", newsList[i].Title, newsList[i].Provider);
								}
								else
								{
									item.Title = newsList[i].Title;
								}
								item.LastModified = newsList[i].DateModified;
								// The link opens the item in the admin news module. It carries the
								// item ID and its provider so the right data provider is selected.
								item.Url = String.Format(CultureInfo.CurrentCulture, "~/Sitefinity/Admin/Modules.aspx?module={0}&Param={1}&DataProvider={2}",
									this.Name, newsList[i].ID, newsList[i].Provider);
								result.Add(item);
								// The loop stops once count matches are found. If count is zero or
								// negative, this test never succeeds, so every matching item is
								// returned.
								if (result.Count == count)
									break;
							}
						}
					}
				}
				return result;
			}
		}
		/// <summary>
		/// Gets recently modified news items for the current user.
		/// </summary>
		/// <param name="count">The specified item count.</param>
		public IList<PersonalizationRecentItem> GetRecentItems(int count)
		{
			// This needs a current HTTP request with a user. Outside a request,
			// HttpContext.Current is null.
			return GetRecentItems(HttpContext.Current.User.Identity.Name, count);
		}

		#region Private Members
		/// <summary>
		/// Determine whether the user has permissions to see to recently modified news.
		/// </summary>
		private bool HasRecentNewsPermission
		{
			get
			{
				return Telerik.Cms.Web.UI.Util.CheckPermissions(this, CrudRights.View);
			}
		}
		/// <summary>
		/// Gets whether the administration area has multiple news data providers.
		/// </summary>
		/// <value>True if the administration area has multiple news data providers, else false.</value>
		private static bool HasMultipleProvider
		{
			get
			{
				// The count of configured content settings is the number of news providers. Any
				// count greater than 1 switches on per-provider reads and labelling.
				return NewsManager.ContentSettings.Count > 1;
			}
		}
		private sealed class RecentNews
		{
			private readonly System.Guid _id;
			private readonly string _title;
			private readonly string _owner;
			private readonly System.DateTime _dateModified;
			private readonly string _provider;
			public System.Guid ID
			{
				get
				{
					return _id;
				}
			}
			public string Title
			{
				get
				{
					return _title;
				}
			}
			public string Owner
			{
				get
				{
					return _owner;
				}
			}
			public System.DateTime DateModified
			{
				get
				{
					return _dateModified;
				}
			}
			public string Provider
			{
				get
				{
					return _provider;
				}
			}
			public RecentNews(Guid id, string title, string owner, DateTime dateModified, string provider)
			{
				_id = id;
				_title = title;
				_owner = owner;
				_dateModified = dateModified;
				_provider = provider;
			}
		}
		/// <summary>
		/// Gets the recently modified news list.
		/// </summary>
		/// <param name="rowPerPage">The running parameter.</param>
		/// <returns>The recently modified news list.</returns>
		private static List<RecentNews> GetRecentNewsList(int rowPerPage)
		{
			// Every item from every news provider is loaded and sorted in memory before trimming,
			// so the cost grows with total news count and not with rowPerPage.
			List<RecentNews> recentNewsList = new List<RecentNews>();
			// With a single provider only the default content provider is read. With several, each
			// configured provider is read, and every item is tagged with its provider name.
			if (HasMultipleProvider)
			{
				foreach (KeyValuePair<string, GenericContentElement> setting in NewsManager.ContentSettings)
				{
					FillRecentNewsList(setting.Value.ProviderName, recentNewsList);
				}
			}
			else
			{
				FillRecentNewsList(NewsManager.DefaultContentProvider, recentNewsList);
			}
			// Sorts ascending by DateModified and then reverses, so the list ends newest first.
			// Items with equal DateModified can come out in any order, because List.Sort is not
			// stable.
			recentNewsList.Sort(delegate(RecentNews r1, RecentNews r2)
			{
				return r1.DateModified.CompareTo(r2.DateModified);
			});
			recentNewsList.Reverse();
			// A negative rowPerPage (callers pass -1) returns the whole list. Zero returns an
			// empty list.
			if (rowPerPage > -1)
			{
				// The count is clamped so GetRange never asks for more than the list holds. For
				// example, 3 items with rowPerPage 5 returns all 3.
				if (recentNewsList.Count < rowPerPage)
					rowPerPage = recentNewsList.Count;
				return recentNewsList.GetRange(0, rowPerPage);
			}
			else
			{
				return recentNewsList;
			}
		}

		/// <summary>
		/// Fills the recent news list with the information about the news that belong to the specified provider.
		/// </summary>
		/// <param name="providerName">The name of the data provider.</param>
		/// <param name="recentNewsList">The list that is to be populated.</param>
		private static void FillRecentNewsList(string providerName, ICollection<RecentNews> recentNewsList)
		{
			NewsManager mgr = new NewsManager(providerName);
			// GetContent(0, 0) is used to get the full set of items. A null or empty result adds
			// nothing.
			System.Collections.IList newsCollection = mgr.Content.GetContent(0, 0);
			if (newsCollection == null || newsCollection.Count <= 0)
				return;

			for (int i = 0; i < newsCollection.Count; i++)
			{
				// Each item is cast both to IContent and to IOwnership, so a provider returning
				// items that lack either interface throws InvalidCastException here.
				IContent content = (IContent)newsCollection[i];
				IOwnership ownership = (IOwnership)newsCollection[i];
				RecentNews recentNews = new RecentNews(
					content.ID,
					(string)content.GetMetaData("Title"),
					ownership.Owner,
					content.DateModified,
					providerName);
				recentNewsList.Add(recentNews);
			}
		}
		#endregion

		#region IIndexingSupportModule Members

		public IServiceClientInfo[] GetSeviceClients()
		{
			return new IServiceClientInfo[] { new IndexingServiceClientInfo(
				"NewsIndex", 
				typeof(NewsIndexProvider), 
				typeof(NewsIndexSettingsControl).FullName, 
				typeof(NewsIndexViewControl).FullName,
				"NewsIndexProvider")
			};
		}

		#endregion
	}
}
