// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Security.Permissions
{
    /// <summary>
    /// The basic rights on a secured object, as bit flags that can be combined with <c>|</c>.
    /// </summary>
    public static class CrudRights
    {
        /// <summary>
        /// The right to see items.
        /// </summary>
        public const int View = 1;

        /// <summary>
        /// The right to create items.
        /// </summary>
        public const int Create = 2;

        /// <summary>
        /// The right to change items.
        /// </summary>
        public const int Modify = 4;

        /// <summary>
        /// The right to delete items.
        /// </summary>
        public const int Delete = 8;

        /// <summary>
        /// The right to change the owner of items.
        /// </summary>
        public const int ChangeOwner = 16;

        /// <summary>
        /// The right to change the permissions of the secured object.
        /// </summary>
        public const int ChangePermissions = 32;

        /// <summary>
        /// All of the rights above.
        /// </summary>
        public const int All = View | Create | Modify | Delete | ChangeOwner | ChangePermissions;
    }
}
