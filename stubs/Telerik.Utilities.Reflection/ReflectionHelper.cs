// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.ComponentModel;

namespace Telerik.Utilities.Reflection
{
    /// <summary>Reflection helpers.</summary>
    public static class ReflectionHelper
    {
        /// <summary>Converts text to a value of the property's type with its type converter.</summary>
        public static object GetPropertyValueFromString(PropertyDescriptor property, string value)
        {
            return property.Converter.ConvertFromInvariantString(value);
        }
    }
}
