// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Globalization;
using System.Security;
using Telerik.Security.Permissions;

namespace Telerik.Cms.Engine.Security
{
    /// <summary>
    /// A request for rights on a secured object; it is granted when the object grants every requested right.
    /// </summary>
    public class GlobalPermission
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalPermission"/> class.
        /// </summary>
        /// <param name="secured">The secured object the rights are requested on.</param>
        /// <param name="requestedRights">The requested rights, a combination of <see cref="CrudRights"/> flags.</param>
        public GlobalPermission(ISecured secured, int requestedRights)
        {
            this.Secured = secured;
            this.RequestedRights = requestedRights;
        }

        /// <summary>
        /// Gets the secured object the rights are requested on.
        /// </summary>
        public ISecured Secured { get; private set; }

        /// <summary>
        /// Gets the requested rights.
        /// </summary>
        public int RequestedRights { get; private set; }

        /// <summary>
        /// Checks whether the secured object grants the requested rights.
        /// </summary>
        /// <returns>True when every requested right is granted; otherwise false.</returns>
        public bool CheckDemand()
        {
            return this.CheckDemand(this.RequestedRights);
        }

        /// <summary>
        /// Checks whether the secured object grants the given rights.
        /// </summary>
        /// <param name="rights">The rights to check, a combination of <see cref="CrudRights"/> flags.</param>
        /// <returns>True when every given right is granted; otherwise false.</returns>
        public bool CheckDemand(int rights)
        {
            GlobalPermissions permissions = this.Secured as GlobalPermissions;
            if (permissions == null)
            {
                return false;
            }

            return (permissions.GrantedRights & rights) == rights;
        }

        /// <summary>
        /// Throws when the secured object does not grant the requested rights.
        /// </summary>
        /// <exception cref="SecurityException">A requested right is not granted.</exception>
        public void Demand()
        {
            if (!this.CheckDemand())
            {
                throw new SecurityException("The requested rights (" + this.RequestedRights.ToString(CultureInfo.InvariantCulture) + ") are not granted.");
            }
        }
    }
}
