// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.ComponentModel;

namespace Telerik.Utilities.Reflection
{
    /// <summary>
    /// Reflection helpers.
    /// </summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// Converts text to a value of a property's type with the property's type converter, using the invariant culture.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="value">The text.</param>
        /// <returns>The value; the text itself for string properties; null for null text.</returns>
        public static object GetPropertyValueFromString(PropertyDescriptor property, string value)
        {
            if (value == null || property.PropertyType == typeof(string))
            {
                return value;
            }

            return property.Converter.ConvertFromInvariantString(value);
        }
    }
}
