// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Configuration;
using Telerik.Cms.Web;

namespace Telerik.Cms.Configuration
{
    /// <summary>
    /// The stand-in's own "telerik/host" section: the content providers and the module types it loads.
    /// </summary>
    public class HostSection : ConfigurationSection
    {
        /// <summary>
        /// Gets the section of the application's configuration, or null when it is not declared.
        /// </summary>
        public static HostSection Current
        {
            get { return (HostSection)ConfigurationManager.GetSection("telerik/host"); }
        }

        /// <summary>
        /// Gets the content providers.
        /// </summary>
        [ConfigurationProperty("contentProviders")]
        [ConfigurationCollection(typeof(ProviderSettingsCollection))]
        public ProviderSettingsCollection ContentProviders
        {
            get { return (ProviderSettingsCollection)this["contentProviders"]; }
        }

        /// <summary>Gets the RSS feed providers (RssProviderBase) that RssProviderService creates.</summary>
        [ConfigurationProperty("rssProviders")]
        public ProviderSettingsCollection RssProviders
        {
            get { return (ProviderSettingsCollection)this["rssProviders"]; }
        }

        /// <summary>Gets the type of the URL rewriting service (IUrlRewriterService) that UrlRewriterModule asks.</summary>
        [ConfigurationProperty("urlRewriter", DefaultValue = "")]
        public string UrlRewriter
        {
            get { return (string)this["urlRewriter"]; }
        }

        /// <summary>
        /// Gets the loaded modules' types, separated by ';'.
        /// </summary>
        [ConfigurationProperty("modules", DefaultValue = "")]
        public string Modules
        {
            get { return (string)this["modules"]; }
        }

        /// <summary>Gets the setting keys of the dashboard items hidden until a user shows them, separated by ','.</summary>
        [ConfigurationProperty("hiddenDashboardItems", DefaultValue = "")]
        public string HiddenDashboardItems
        {
            get { return (string)this["hiddenDashboardItems"]; }
        }

        /// <summary>
        /// Creates one instance of each configured module.
        /// </summary>
        /// <returns>The modules, in configured order.</returns>
        public static IList<IModule> LoadModules()
        {
            List<IModule> modules = new List<IModule>();
            foreach (string typeName in Current.Modules.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                modules.Add((IModule)Activator.CreateInstance(Type.GetType(typeName.Trim(), true)));
            }
            return modules;
        }
    }
}
