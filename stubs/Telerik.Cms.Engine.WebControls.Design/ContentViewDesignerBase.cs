// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Web.UI;
using Telerik.Cms.Web.UI;
using Telerik.Framework.Web.Design;

namespace Telerik.Cms.Engine.WebControls.Design
{
    /// <summary>
    /// The page-editor designer of a content view, drawn by its designer template.
    /// </summary>
    public abstract class ContentViewDesignerBase : ControlDesigner
    {
        private GenericContainer container;

        /// <summary>
        /// Gets or sets the virtual path of the designer template; when empty, the embedded <see cref="DesignerTemplateName"/> is used.
        /// </summary>
        public virtual string DesignerTemplatePath
        {
            get { return (string)this.ViewState["DesignerTemplatePath"]; }
            set { this.ViewState["DesignerTemplatePath"] = value; }
        }

        /// <summary>
        /// Gets the name of the embedded designer template.
        /// </summary>
        public abstract string DesignerTemplateName { get; }

        /// <summary>
        /// Gets the name of the embedded layout template: <see cref="DesignerTemplateName"/>.
        /// </summary>
        protected override string LayoutTemplateName
        {
            get { return this.DesignerTemplateName; }
        }

        /// <summary>
        /// Gets the container the designer template is instantiated in.
        /// </summary>
        protected override GenericContainer Container
        {
            get
            {
                if (this.container == null)
                {
                    this.container = new GenericContainer();
                    ITemplate template = ControlUtils.GetTemplate(this.DesignerTemplatePath, this.DesignerTemplateName, this.GetType(), this.GetType(), this.GetType(), null);
                    if (template != null)
                    {
                        template.InstantiateIn(this.container);
                    }
                }

                return this.container;
            }
        }
    }
}
