// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Cms.Web.UI;

namespace Telerik.Framework.Web.Design
{
    /// <summary>The page editor's form for the properties of a control on a page.</summary>
    public abstract class ControlDesigner : CompositeControl
    {
        /// <summary>Gets or sets the control whose properties are edited.</summary>
        public Control DesignedControl { get; set; }

        /// <summary>Gets the name of the designer's embedded template.</summary>
        protected abstract string LayoutTemplateName { get; }

        /// <summary>Gets the container the designer's template is instantiated in.</summary>
        protected abstract GenericContainer Container { get; }

        /// <summary>Sets the component's property named by the control's ID to the control's text, when there is one.</summary>
        public virtual void UpdateProperty(object ctrl, object component)
        {
            ITextControl text = ctrl as ITextControl;
            PropertyDescriptor property;
            if (text != null)
            {
                this.SetProperty(component, TypeDescriptor.GetProperties(component), ((Control)ctrl).ID, text.Text, out property);
            }

            this.OnPropertyChanged(EventArgs.Empty);
        }

        /// <summary>Gets the name of the type a property is edited as.</summary>
        protected string GetEditorType(PropertyDescriptor property)
        {
            return property.PropertyType.FullName;
        }

        /// <summary>Tells that a property changed; the page editor renders the control as it now is, so nothing more is done.</summary>
        protected virtual void OnPropertyChanged(EventArgs e)
        {
        }

        /// <summary>Closes the designer's window: it is no longer shown.</summary>
        protected virtual void OnCloseWindow(EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>Sets the named property, when the component has it, converting a text value to its type.</summary>
        protected void SetProperty(object component, PropertyDescriptorCollection properties, string propertyName, object value, out PropertyDescriptor property)
        {
            property = properties.Find(propertyName, false);
            if (property != null)
            {
                property.SetValue(component, value is string ? property.Converter.ConvertFromInvariantString((string)value) : value);
            }
        }
    }
}
