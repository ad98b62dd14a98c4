// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Caching;
using System.Web.Hosting;

namespace Telerik.Cms.Web.UI
{
    /// <summary>
    /// Serves "~/Embedded/&lt;resource name&gt;" from the manifest resources of the loaded assemblies, so that
    /// ASP.NET's own parser compiles embedded templates.
    /// </summary>
    public class EmbeddedTemplateProvider : VirtualPathProvider
    {
        /// <summary>
        /// The application-relative folder the resources are served under.
        /// </summary>
        internal const string Folder = "~/Embedded/";

        /// <summary>
        /// Registers the provider; call it once at application start.
        /// </summary>
        public static void Register()
        {
            HostingEnvironment.RegisterVirtualPathProvider(new EmbeddedTemplateProvider());
        }

        /// <summary>
        /// Finds the loaded assembly that holds a manifest resource.
        /// </summary>
        /// <returns>The assembly, or null when none holds it.</returns>
        internal static Assembly FindAssembly(string resourceName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!assembly.IsDynamic && assembly.GetManifestResourceInfo(resourceName) != null)
                {
                    return assembly;
                }
            }

            return null;
        }

        /// <inheritdoc/>
        public override bool FileExists(string virtualPath)
        {
            string name = EmbeddedTemplateProvider.ResourceName(virtualPath);
            return name != null ? EmbeddedTemplateProvider.FindAssembly(name) != null : this.Previous.FileExists(virtualPath);
        }

        /// <inheritdoc/>
        public override VirtualFile GetFile(string virtualPath)
        {
            string name = EmbeddedTemplateProvider.ResourceName(virtualPath);
            Assembly assembly = name != null ? EmbeddedTemplateProvider.FindAssembly(name) : null;
            return assembly != null ? new EmbeddedFile(virtualPath, assembly, name) : this.Previous.GetFile(virtualPath);
        }

        /// <inheritdoc/>
        public override CacheDependency GetCacheDependency(string virtualPath, IEnumerable virtualPathDependencies, DateTime utcStart)
        {
            return EmbeddedTemplateProvider.ResourceName(virtualPath) != null ? null : this.Previous.GetCacheDependency(virtualPath, virtualPathDependencies, utcStart);
        }

        /// <summary>
        /// Gets the resource name a virtual path under <see cref="Folder"/> names, or null for other paths.
        /// </summary>
        private static string ResourceName(string virtualPath)
        {
            string path = VirtualPathUtility.ToAppRelative(virtualPath);
            return path.StartsWith(Folder, StringComparison.OrdinalIgnoreCase) ? path.Substring(Folder.Length) : null;
        }

        /// <summary>
        /// A manifest resource served as a file.
        /// </summary>
        private sealed class EmbeddedFile : VirtualFile
        {
            private readonly Assembly assembly;
            private readonly string name;

            /// <summary>
            /// Initializes a new instance of the <see cref="EmbeddedFile"/> class.
            /// </summary>
            public EmbeddedFile(string virtualPath, Assembly assembly, string name)
                : base(virtualPath)
            {
                this.assembly = assembly;
                this.name = name;
            }

            /// <inheritdoc/>
            public override Stream Open()
            {
                return this.assembly.GetManifestResourceStream(this.name);
            }
        }
    }
}
