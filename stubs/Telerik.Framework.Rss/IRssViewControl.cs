// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;

namespace Telerik.Framework.Rss
{
    /// <summary>
    /// A control that shows the saved settings of an RSS channel.
    /// </summary>
    public interface IRssViewControl
    {
        /// <summary>
        /// Gives the control the saved settings to show.
        /// </summary>
        /// <param name="rssSettings">The saved settings.</param>
        void InitializeSettings(IDictionary<string, string> rssSettings);
    }
}
