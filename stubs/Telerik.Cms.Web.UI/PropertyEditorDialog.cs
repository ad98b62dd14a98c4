// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Cms.Web.UI
{
    /// <summary>A plain property editor: Show opens a text box with the value; OK raises PropertyChanged with its text.</summary>
    public class PropertyEditorDialog : CompositeControl
    {
        private TextBox value;

        /// <summary>Raised when OK is clicked.</summary>
        public event PropertyValueChangedEventHandler PropertyChanged;

        /// <summary>Gets or sets the object whose properties are edited.</summary>
        public object TypeContainer { get; set; }

        /// <summary>Opens the dialog for a property; the editor type and component are not used.</summary>
        public void Show(string propertyName, string editorType, object value, object component)
        {
            this.EnsureChildControls();
            this.ViewState["Property"] = propertyName;
            this.value.Text = Convert.ToString(value);
        }

        /// <summary>Creates the text box and the OK button.</summary>
        protected override void CreateChildControls()
        {
            this.value = new TextBox();
            this.value.ID = "value";
            Button ok = new Button();
            ok.ID = "ok";
            ok.Text = "OK";
            ok.Click += this.Ok;
            this.Controls.Add(this.value);
            this.Controls.Add(ok);
        }

        /// <summary>Renders only while open.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (this.ViewState["Property"] != null)
            {
                base.Render(writer);
            }
        }

        /// <summary>Closes the dialog and raises PropertyChanged.</summary>
        private void Ok(object sender, EventArgs e)
        {
            string property = (string)this.ViewState["Property"];
            this.ViewState["Property"] = null;
            this.PropertyChanged(this, new PropertyValueChangedEventArgs(property, this.value.Text));
        }
    }
}
