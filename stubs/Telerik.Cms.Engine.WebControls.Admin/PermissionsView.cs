// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Linq;
using System.Web.UI;
using Telerik.Security.Permissions;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office view of the rights granted on the provider: the template's "Rights" gets their names.
    /// </summary>
    /// <typeparam name="T">The type of the control that shows this view.</typeparam>
    public abstract class PermissionsView<T> : ViewModeControl<T>
        where T : Control
    {
        /// <summary>
        /// Fills the layout template.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            int granted = ContentForm.ManagerOf(this).Permissions.GrantedRights;
            this.Container.GetControl<ITextControl>("Rights", true).Text = string.Join(", ", typeof(CrudRights).GetFields().Where(f => (granted & (int)f.GetValue(null)) == (int)f.GetValue(null)).Select(f => f.Name));
        }
    }
}
