// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Cms.Web.UI
{
    /// <summary>
    /// A panel of commands shown by a back-office control panel.
    /// </summary>
    public interface ICommandPanel
    {
    }
}
