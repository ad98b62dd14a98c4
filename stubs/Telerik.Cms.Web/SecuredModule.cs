// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;
using System.Web.UI;
using Telerik.Cms.Web.UI;
using Telerik.Security.Permissions;
using Telerik.Web;

namespace Telerik.Cms.Web
{
    /// <summary>
    /// The base of modules whose content is secured: besides the module members it gives the security roots, one per data provider.
    /// </summary>
    public abstract class SecuredModule : IModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SecuredModule"/> class.
        /// </summary>
        protected SecuredModule()
        {
        }

        /// <summary>
        /// Gets the name the host finds the module by.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the title of the module.
        /// </summary>
        public abstract string Title { get; }

        /// <summary>
        /// Gets the description of the module.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Gets the controls the module offers for pages.
        /// </summary>
        public abstract IList<IToolboxItem> Controls { get; }

        /// <summary>
        /// Gets the security root of the module's default data provider.
        /// </summary>
        public abstract ISecured SecurityRoot { get; }

        /// <summary>
        /// Gets the security roots of the module, by data provider name.
        /// </summary>
        public abstract IDictionary<string, ISecured> SecurityRoots { get; }

        /// <summary>
        /// Creates the back-office control panel of the module.
        /// </summary>
        /// <param name="parent">The page or user control the panel goes on.</param>
        /// <returns>The control panel.</returns>
        public abstract Control CreateControlPanel(TemplateControl parent);

        /// <summary>
        /// Creates the commands the module adds to the back-office toolbox.
        /// </summary>
        /// <param name="parent">The page or user control the commands go on.</param>
        /// <returns>The commands; empty when there are none.</returns>
        public abstract IControlPanelCommand[] CreateToolBoxControls(TemplateControl parent);
    }
}
