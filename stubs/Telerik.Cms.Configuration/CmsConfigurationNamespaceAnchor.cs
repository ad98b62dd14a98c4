// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Cms.Configuration
{
    /// <summary>
    /// Keeps the namespace Telerik.Cms.Configuration present so that the module's using directive resolves; the module uses no type from it.
    /// </summary>
    internal static class CmsConfigurationNamespaceAnchor
    {
    }
}
