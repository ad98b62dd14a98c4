// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Framework.Search.Configuration.Elements
{
    /// <summary>
    /// Keeps the namespace Telerik.Framework.Search.Configuration.Elements present so that the module's using directive resolves; the module uses no type from it.
    /// </summary>
    internal static class SearchConfigurationElementsNamespaceAnchor
    {
    }
}
