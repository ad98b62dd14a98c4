// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Web
{
    /// <summary>
    /// A toolbox entry for a control type. It is not an attribute.
    /// </summary>
    public class ToolboxItem : IToolboxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolboxItem"/> class; the display name starts as the type name.
        /// </summary>
        /// <param name="controlType">The type of the control.</param>
        public ToolboxItem(Type controlType)
        {
            this.ControlType = controlType;
            this.DisplayName = controlType.Name;
            this.Description = string.Empty;
        }

        /// <summary>
        /// Gets the type of the control.
        /// </summary>
        public Type ControlType { get; private set; }

        /// <summary>
        /// Gets or sets the name shown in the toolbox.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the description shown in the toolbox.
        /// </summary>
        public string Description { get; set; }
    }
}
