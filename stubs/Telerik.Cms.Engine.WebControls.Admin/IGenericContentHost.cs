// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// A back-office control that gives its views the content manager of the provider it shows.
    /// </summary>
    public interface IGenericContentHost
    {
        /// <summary>
        /// Gets the content manager of the provider the control shows.
        /// </summary>
        ContentManager Manager { get; }
    }
}
