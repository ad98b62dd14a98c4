// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Web
{
    /// <summary>
    /// A control a module offers for pages, as the page editor's toolbox lists it.
    /// </summary>
    public interface IToolboxItem
    {
        /// <summary>
        /// Gets the type of the control.
        /// </summary>
        Type ControlType { get; }

        /// <summary>
        /// Gets the name shown in the toolbox.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Gets the description shown in the toolbox.
        /// </summary>
        string Description { get; }
    }
}
