// Plain stand-in for the content management host that loads the news module; not the host itself.

using Telerik.Cms.Engine.Security;

namespace Telerik.Cms.Web.UI
{
    /// <summary>
    /// Helpers for modules.
    /// </summary>
    public static class Util
    {
        /// <summary>Checks whether the current user has these rights on the module's security root.</summary>
        public static bool CheckPermissions(IModule module, int rights)
        {
            return new GlobalPermission(((SecuredModule)module).SecurityRoot, rights).CheckDemand();
        }
    }
}
