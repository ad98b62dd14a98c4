// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Framework.Rss
{
    /// <summary>A control that shows a stored feed's settings.</summary>
    public interface IRssViewControl
    {
        /// <summary>Gives the control the settings to show.</summary>
        void InitializeSettings(IDictionary<string, string> rssSettings);
    }
}
