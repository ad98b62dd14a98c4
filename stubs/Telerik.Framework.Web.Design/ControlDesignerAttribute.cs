// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Framework.Web.Design
{
    /// <summary>
    /// Names the page-editor designer of a control.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class ControlDesignerAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControlDesignerAttribute"/> class.
        /// </summary>
        /// <param name="designerTypeName">The assembly-qualified name of the designer type.</param>
        public ControlDesignerAttribute(string designerTypeName)
        {
            this.DesignerTypeName = designerTypeName;
        }

        /// <summary>
        /// Gets the assembly-qualified name of the designer type.
        /// </summary>
        public string DesignerTypeName { get; private set; }
    }
}
