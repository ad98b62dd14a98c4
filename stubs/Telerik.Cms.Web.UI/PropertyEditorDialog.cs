// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Web.UI;

namespace Telerik.Cms.Web.UI
{
    /// <summary>
    /// A dialog that edits one property of an object with an editor chosen by type.
    /// </summary>
    public class PropertyEditorDialog : Control
    {
        /// <summary>
        /// Raised when the dialog sets a new value.
        /// </summary>
        public event PropertyValueChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the object whose properties the dialog edits.
        /// </summary>
        public object TypeContainer { get; set; }

        /// <summary>
        /// Gets the name of the property being edited, set by <see cref="Show"/>.
        /// </summary>
        public string PropertyName { get; private set; }

        /// <summary>
        /// Gets the editor the property is edited with, set by <see cref="Show"/>.
        /// </summary>
        public string EditorType { get; private set; }

        /// <summary>
        /// Gets the value the editor starts from, set by <see cref="Show"/>.
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// Gets the object the edited property belongs to, set by <see cref="Show"/>.
        /// </summary>
        public object Component { get; private set; }

        /// <summary>
        /// Opens the dialog for a property.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="editorType">The editor to edit it with.</param>
        /// <param name="value">The value the editor starts from.</param>
        /// <param name="component">The object the property belongs to.</param>
        public void Show(string propertyName, string editorType, object value, object component)
        {
            this.PropertyName = propertyName;
            this.EditorType = editorType;
            this.Value = value;
            this.Component = component;
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/>.
        /// </summary>
        /// <param name="e">The property and its new value.</param>
        protected virtual void OnPropertyChanged(PropertyValueChangedEventArgs e)
        {
            PropertyValueChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
