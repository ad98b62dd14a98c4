// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Framework.Search
{
    /// <summary>A module that offers clients of the search indexing service.</summary>
    public interface IIndexingSupportModule
    {
        /// <summary>Gets the indexing service clients of the module (spelled as the host spells it).</summary>
        IServiceClientInfo[] GetSeviceClients();
    }
}
