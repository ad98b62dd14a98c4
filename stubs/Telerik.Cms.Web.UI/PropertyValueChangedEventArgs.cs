// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Cms.Web.UI
{
    /// <summary>
    /// Data of the event raised when a property editor dialog sets a value.
    /// </summary>
    public class PropertyValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyValueChangedEventArgs"/> class.
        /// </summary>
        /// <param name="propertyName">The name of the edited property.</param>
        /// <param name="propertyValue">The new value.</param>
        public PropertyValueChangedEventArgs(string propertyName, object propertyValue)
        {
            this.PropertyName = propertyName;
            this.PropertyValue = propertyValue;
        }

        /// <summary>
        /// Gets the name of the edited property.
        /// </summary>
        public string PropertyName { get; private set; }

        /// <summary>
        /// Gets the new value.
        /// </summary>
        public object PropertyValue { get; private set; }
    }

    /// <summary>
    /// Handles the event raised when a property editor dialog sets a value.
    /// </summary>
    /// <param name="source">The dialog.</param>
    /// <param name="e">The property and its new value.</param>
    public delegate void PropertyValueChangedEventHandler(object source, PropertyValueChangedEventArgs e);
}
