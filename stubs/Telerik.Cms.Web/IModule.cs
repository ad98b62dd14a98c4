// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;
using System.Web.UI;
using Telerik.Cms.Web.UI;
using Telerik.Web;

namespace Telerik.Cms.Web
{
    /// <summary>
    /// A module the host loads: its names, its toolbox controls and its back office.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Gets the name the host finds the module by.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the title of the module.
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Gets the description of the module.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the controls the module offers for pages.
        /// </summary>
        IList<IToolboxItem> Controls { get; }

        /// <summary>
        /// Creates the back-office control panel of the module.
        /// </summary>
        /// <param name="parent">The page or user control the panel goes on.</param>
        /// <returns>The control panel.</returns>
        Control CreateControlPanel(TemplateControl parent);

        /// <summary>
        /// Creates the commands the module adds to the back-office toolbox.
        /// </summary>
        /// <param name="parent">The page or user control the commands go on.</param>
        /// <returns>The commands; empty when there are none.</returns>
        IControlPanelCommand[] CreateToolBoxControls(TemplateControl parent);
    }
}
