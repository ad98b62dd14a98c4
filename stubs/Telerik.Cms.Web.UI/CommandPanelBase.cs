// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI.WebControls;
using Telerik.Cms.Engine.WebControls.Admin;

namespace Telerik.Cms.Web.UI
{
    /// <summary>
    /// A command panel that belongs to an older back-office <see cref="Telerik.Cms.Engine.WebControls.Admin.ControlPanel"/>.
    /// </summary>
    public abstract class CommandPanelBase : CompositeControl, ICommandPanel
    {
        private readonly ControlPanel controlPanel;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandPanelBase"/> class.
        /// </summary>
        /// <param name="panel">The control panel the commands act on.</param>
        protected CommandPanelBase(ControlPanel panel)
        {
            if (panel == null)
            {
                throw new ArgumentNullException("panel");
            }

            this.controlPanel = panel;
        }

        /// <summary>
        /// Gets the control panel the commands act on.
        /// </summary>
        public ControlPanel ControlPanel
        {
            get { return this.controlPanel; }
        }

        /// <summary>Creates the commands on load, so the control panel knows its provider before it builds its view.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.EnsureChildControls();
        }
    }
}
