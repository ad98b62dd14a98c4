// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office view of comments; it shows the comment list, edit and preview views it registers.
    /// </summary>
    /// <typeparam name="T">The type of the control that shows this view.</typeparam>
    public abstract class CommentsView<T> : ViewModeControl<T>
        where T : Control
    {
    }
}
