// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Framework
{
    /// <summary>
    /// A service the host creates once and initializes before first use.
    /// </summary>
    public interface ISingletonService
    {
        /// <summary>
        /// Initializes the service.
        /// </summary>
        void Initialize();
    }
}
