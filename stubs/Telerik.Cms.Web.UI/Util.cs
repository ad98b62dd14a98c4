// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using Telerik.Cms.Engine.Security;
using Telerik.Security.Permissions;

namespace Telerik.Cms.Web.UI
{
    /// <summary>
    /// Helpers for modules.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Checks whether the current user has rights on a module's security root.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="rights">The requested rights, a combination of <see cref="CrudRights"/> flags.</param>
        /// <returns>True when the rights are granted, or when the module has no security root.</returns>
        public static bool CheckPermissions(IModule module, int rights)
        {
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }

            SecuredModule securedModule = module as SecuredModule;
            ISecured root = securedModule != null ? securedModule.SecurityRoot : null;
            if (root == null)
            {
                return true;
            }

            return new GlobalPermission(root, rights).CheckDemand();
        }
    }
}
