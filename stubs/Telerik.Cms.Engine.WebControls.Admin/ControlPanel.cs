// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Cms.Engine.Security;
using Telerik.Cms.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The older back-office panel of a content provider: command panels that switch its <see cref="Mode"/>.
    /// </summary>
    public abstract class ControlPanel : CompositeControl
    {
        /// <summary>
        /// The command panels shown by this panel.
        /// </summary>
        protected ICommandPanel[] commandPnls;

        /// <summary>
        /// The title of the panel.
        /// </summary>
        protected string titleImpl;

        /// <summary>
        /// The id of the content item the panel works on, or <see cref="Guid.Empty"/>.
        /// </summary>
        protected Guid itemId;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlPanel"/> class.
        /// </summary>
        protected ControlPanel()
        {
        }

        /// <summary>
        /// Gets the title of the panel.
        /// </summary>
        public virtual string Title
        {
            get { return this.titleImpl; }
        }

        /// <summary>
        /// Gets or sets the name of the content provider the panel shows.
        /// </summary>
        public string ProviderName
        {
            get { return (string)this.ViewState["ProviderName"]; }
            set { this.ViewState["ProviderName"] = value; }
        }

        /// <summary>
        /// Gets or sets what the panel shows; <see cref="ControlPanelMode.Content"/> by default.
        /// </summary>
        public ControlPanelMode Mode
        {
            get
            {
                object mode = this.ViewState["Mode"];
                return mode != null ? (ControlPanelMode)mode : ControlPanelMode.Content;
            }

            set
            {
                this.ViewState["Mode"] = value;
            }
        }

        /// <summary>
        /// Gets the values <see cref="Mode"/> can take.
        /// </summary>
        public ControlPanelModes Modes
        {
            get { return ControlPanelModes.Instance; }
        }

        /// <summary>
        /// Gets the permissions of the provider.
        /// </summary>
        /// <returns>The provider's permissions.</returns>
        protected abstract GlobalPermissions GetPermissions();

        /// <summary>
        /// Gets a permission on the provider.
        /// </summary>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission();

        /// <summary>
        /// Gets a permission for rights on the provider.
        /// </summary>
        /// <param name="requestRights">The requested rights.</param>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission(int requestRights);

        /// <summary>
        /// Gets a permission on the item with an id.
        /// </summary>
        /// <param name="contentOwnerId">The id of the item.</param>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission(Guid contentOwnerId);

        /// <summary>
        /// Gets a permission for rights on the item with an id.
        /// </summary>
        /// <param name="contentOwnerId">The id of the item.</param>
        /// <param name="requestRights">The requested rights.</param>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission(Guid contentOwnerId, int requestRights);

        /// <summary>
        /// Gets a permission on an item.
        /// </summary>
        /// <param name="contentOwner">The item.</param>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission(IContent contentOwner);

        /// <summary>
        /// Gets a permission for rights on an item.
        /// </summary>
        /// <param name="contentOwner">The item.</param>
        /// <param name="requestRights">The requested rights.</param>
        /// <returns>The permission.</returns>
        protected abstract GlobalPermission GetPermission(IContent contentOwner, int requestRights);

        /// <summary>
        /// Adds the command panels.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();
            if (this.commandPnls == null)
            {
                return;
            }

            foreach (ICommandPanel commandPanel in this.commandPnls)
            {
                Control control = commandPanel as Control;
                if (control != null)
                {
                    this.Controls.Add(control);
                }
            }
        }
    }
}
