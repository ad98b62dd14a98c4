// Plain stand-in for the content management host that loads the news module; not the host itself.

using Telerik.Security.Permissions;

namespace Telerik.Cms.Engine.Security
{
    /// <summary>
    /// The permissions root of one content provider: it holds the rights granted on that provider.
    /// </summary>
    public class GlobalPermissions : ISecured
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalPermissions"/> class with no rights granted.
        /// </summary>
        public GlobalPermissions()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalPermissions"/> class.
        /// </summary>
        /// <param name="grantedRights">The granted rights, a combination of <see cref="CrudRights"/> flags.</param>
        public GlobalPermissions(int grantedRights)
        {
            this.GrantedRights = grantedRights;
        }

        /// <summary>
        /// Gets or sets the rights granted on the provider, a combination of <see cref="CrudRights"/> flags.
        /// </summary>
        public int GrantedRights { get; set; }
    }
}
