// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Cms.Web.UI
{
    /// <summary>
    /// A plain property editor: Show opens a text box with the value, or for the page-index URL editor a list of the
    /// site's pages; OK raises PropertyChanged with the text, or with "&lt;index&gt;;~/Page.aspx" of the chosen page.
    /// </summary>
    public class PropertyEditorDialog : CompositeControl
    {
        /// <summary>The type name of the editor that picks a page of the site.</summary>
        private const string PageIndexUrlEditor = "Telerik.Cms.Web.UI.PageIndexUrlWebEditor";

        private TextBox value;
        private DropDownList pages;

        /// <summary>Raised when OK is clicked.</summary>
        public event PropertyValueChangedEventHandler PropertyChanged;

        /// <summary>Gets or sets the object whose properties are edited.</summary>
        public object TypeContainer { get; set; }

        /// <summary>Gets a value indicating whether the dialog is open with the page-index URL editor.</summary>
        private bool PicksPage
        {
            get { return ((string)this.ViewState["Editor"] ?? string.Empty).Split(',')[0].Trim() == PageIndexUrlEditor; }
        }

        /// <summary>Opens the dialog for a property with the given editor type; the component is not used.</summary>
        public void Show(string propertyName, string editorType, object value, object component)
        {
            this.EnsureChildControls();
            this.ViewState["Property"] = propertyName;
            this.ViewState["Editor"] = editorType;
            this.value.Text = Convert.ToString(value);
            ListItem current = this.pages.Items.FindByValue(this.value.Text);
            this.pages.SelectedIndex = current != null ? this.pages.Items.IndexOf(current) : 0;
        }

        /// <summary>Creates the text box, the list of the site's .aspx pages and the OK button.</summary>
        protected override void CreateChildControls()
        {
            this.value = new TextBox();
            this.value.ID = "value";
            this.pages = new DropDownList();
            this.pages.ID = "pages";
            foreach (string file in Directory.GetFiles(HttpRuntime.AppDomainAppPath, "*.aspx").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                this.pages.Items.Add(new ListItem(Path.GetFileName(file), "~/" + Path.GetFileName(file)));
            }

            Button ok = new Button();
            ok.ID = "ok";
            ok.Text = "OK";
            ok.Click += this.Ok;
            this.Controls.Add(this.value);
            this.Controls.Add(this.pages);
            this.Controls.Add(ok);
        }

        /// <summary>Renders only while open, with the control of its editor type.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (this.ViewState["Property"] != null)
            {
                this.value.Visible = !this.PicksPage;
                this.pages.Visible = this.PicksPage;
                base.Render(writer);
            }
        }

        /// <summary>Closes the dialog and raises PropertyChanged.</summary>
        private void Ok(object sender, EventArgs e)
        {
            string property = (string)this.ViewState["Property"];
            string result = this.PicksPage ? this.pages.SelectedIndex + ";" + this.pages.SelectedValue : this.value.Text;
            this.ViewState["Property"] = null;
            this.PropertyChanged(this, new PropertyValueChangedEventArgs(property, result));
        }
    }
}
