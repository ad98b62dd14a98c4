// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Framework.Web.Design
{
    /// <summary>Names the page editor's designer of a control.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ControlDesignerAttribute : Attribute
    {
        /// <summary>Initializes the attribute with the designer's assembly-qualified type name.</summary>
        public ControlDesignerAttribute(string designerTypeName)
        {
            this.DesignerTypeName = designerTypeName;
        }

        /// <summary>Gets the designer's assembly-qualified type name.</summary>
        public string DesignerTypeName { get; private set; }
    }
}
