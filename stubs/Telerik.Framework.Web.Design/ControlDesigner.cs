// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Cms.Web.UI;

namespace Telerik.Framework.Web.Design
{
    /// <summary>
    /// The page-editor form for the properties of a control placed on a page.
    /// </summary>
    public class ControlDesigner : CompositeControl
    {
        private GenericContainer container;

        /// <summary>
        /// Raised when the designer has changed a property of the designed control.
        /// </summary>
        public event EventHandler PropertyChanged;

        /// <summary>
        /// Raised when the designer asks for its window to be closed.
        /// </summary>
        public event EventHandler CloseWindow;

        /// <summary>
        /// Gets or sets the control whose properties are edited.
        /// </summary>
        public Control DesignedControl { get; set; }

        /// <summary>
        /// Gets the name of the embedded layout template of the designer.
        /// </summary>
        protected virtual string LayoutTemplateName
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the container the layout template is instantiated in.
        /// </summary>
        protected virtual GenericContainer Container
        {
            get
            {
                if (this.container == null)
                {
                    this.container = new GenericContainer();
                    ITemplate template = ControlUtils.GetTemplate(null, this.LayoutTemplateName, this.GetType(), this.GetType(), this.GetType(), null);
                    if (template != null)
                    {
                        template.InstantiateIn(this.container);
                    }
                }

                return this.container;
            }
        }

        /// <summary>
        /// Sets the property of the component named by a control's ID to the control's value, then raises <see cref="PropertyChanged"/>.
        /// </summary>
        /// <param name="ctrl">The control that holds the value: a check box, a list or a text control.</param>
        /// <param name="component">The object whose property is set.</param>
        public virtual void UpdateProperty(object ctrl, object component)
        {
            Control control = ctrl as Control;
            if (control == null || component == null || string.IsNullOrEmpty(control.ID))
            {
                return;
            }

            object value;
            ICheckBoxControl checkBox = ctrl as ICheckBoxControl;
            ITextControl text = ctrl as ITextControl;
            if (checkBox != null)
            {
                value = checkBox.Checked;
            }
            else if (text != null)
            {
                value = text.Text;
            }
            else
            {
                return;
            }

            PropertyDescriptor property;
            if (this.SetProperty(component, TypeDescriptor.GetProperties(component), control.ID, value, out property))
            {
                this.OnPropertyChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds the container with the layout template.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();
            this.Controls.Add(this.Container);
        }

        /// <summary>
        /// Gets the editor a property is edited with: the type named by its <see cref="EditorAttribute"/>, otherwise the property's type.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <returns>The assembly-qualified or full name of the editor type.</returns>
        protected virtual string GetEditorType(PropertyDescriptor property)
        {
            if (property == null)
            {
                throw new ArgumentNullException("property");
            }

            EditorAttribute editor = (EditorAttribute)property.Attributes[typeof(EditorAttribute)];
            if (editor != null && !string.IsNullOrEmpty(editor.EditorTypeName))
            {
                return editor.EditorTypeName;
            }

            return property.PropertyType.FullName;
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/>.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnPropertyChanged(EventArgs e)
        {
            EventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises <see cref="CloseWindow"/>.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnCloseWindow(EventArgs e)
        {
            EventHandler handler = this.CloseWindow;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Sets a property of a component, converting a string value to the property's type.
        /// </summary>
        /// <param name="component">The object whose property is set.</param>
        /// <param name="properties">The properties of the component.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="value">The new value.</param>
        /// <param name="property">The property that was set, or null when there is no such writable property.</param>
        /// <returns>True when the property was set.</returns>
        protected bool SetProperty(object component, PropertyDescriptorCollection properties, string propertyName, object value, out PropertyDescriptor property)
        {
            property = properties != null ? properties.Find(propertyName, false) : null;
            if (property == null || property.IsReadOnly)
            {
                property = null;
                return false;
            }

            string text = value as string;
            if (text != null && property.PropertyType != typeof(string) && property.Converter != null && property.Converter.CanConvertFrom(typeof(string)))
            {
                value = property.Converter.ConvertFromInvariantString(text);
            }

            property.SetValue(component, value);
            return true;
        }
    }
}
