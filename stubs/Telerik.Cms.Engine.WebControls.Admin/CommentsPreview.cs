// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// The back-office preview of one comment, drawn by its layout template.
    /// </summary>
    /// <typeparam name="T">The type of the comments view that shows this view.</typeparam>
    public abstract class CommentsPreview<T> : ViewModeControl<T>
        where T : Control
    {
    }
}
