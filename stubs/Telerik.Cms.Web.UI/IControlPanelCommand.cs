// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Cms.Web.UI
{
    /// <summary>
    /// A command a module adds to the back-office toolbox.
    /// </summary>
    public interface IControlPanelCommand
    {
    }
}
