// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Framework.Search
{
    /// <summary>A control that shows the saved settings of a search index.</summary>
    public interface ISearchViewControl
    {
        /// <summary>Gives the control the saved settings to show.</summary>
        void InitializeSettings(IDictionary<string, string> indexSettings);
    }
}
