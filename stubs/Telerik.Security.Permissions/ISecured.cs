// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Security.Permissions
{
    /// <summary>
    /// Marks an object on which rights are granted, such as the permissions root of a content provider.
    /// </summary>
    public interface ISecured
    {
    }
}
