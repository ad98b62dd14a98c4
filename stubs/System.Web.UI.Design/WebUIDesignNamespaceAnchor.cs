// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace System.Web.UI.Design
{
    /// <summary>
    /// Keeps the namespace System.Web.UI.Design present so that the module's using directive resolves without
    /// referencing System.Design, whose ControlDesigner would clash with the host's; the module uses no type from it.
    /// </summary>
    internal static class WebUIDesignNamespaceAnchor
    {
    }
}
