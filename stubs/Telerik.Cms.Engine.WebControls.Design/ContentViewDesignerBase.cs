// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Web.UI.WebControls;
using Telerik.Cms.Web.UI;
using Telerik.Framework.Web.Design;

namespace Telerik.Cms.Engine.WebControls.Design
{
    /// <summary>The designer of a content view: its template's list "ProviderName" sets the view's provider.</summary>
    public abstract class ContentViewDesignerBase : ControlDesigner
    {
        private GenericContainer container;

        /// <summary>Gets or sets the path of the designer's template; when empty, the embedded one is used.</summary>
        public virtual string DesignerTemplatePath { get; set; }

        /// <summary>Gets the name of the designer's embedded template.</summary>
        public abstract string DesignerTemplateName { get; }

        /// <summary>Gets <see cref="DesignerTemplateName"/>.</summary>
        protected override string LayoutTemplateName
        {
            get { return this.DesignerTemplateName; }
        }

        /// <summary>Gets the container the designer's template is instantiated in.</summary>
        protected override GenericContainer Container
        {
            get
            {
                if (this.container == null)
                {
                    this.container = new GenericContainer();
                    ControlUtils.GetTemplate(this.DesignerTemplatePath, this.LayoutTemplateName, this.GetType(), this.GetType(), this.GetType(), null).InstantiateIn(this.container);
                }

                return this.container;
            }
        }

        /// <summary>Lists the providers, selects the view's one and sets the view's provider when another is chosen.</summary>
        protected override void CreateChildControls()
        {
            ListControl providers = this.Container.GetControl<ListControl>("ProviderName", true);
            foreach (string name in ContentManager.Providers.Keys)
            {
                providers.Items.Add(name);
            }

            providers.SelectedValue = ((ContentView)this.DesignedControl).ProviderName;
            providers.SelectedIndexChanged += delegate { this.UpdateProperty(providers, this.DesignedControl); };
            this.Controls.Add(this.Container);
        }
    }
}
