// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Personalization
{
    /// <summary>
    /// An item a user changed recently.
    /// </summary>
    public class PersonalizationRecentItem
    {
        /// <summary>
        /// Gets or sets the kind of item, such as the module name.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the title of the item.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the time the item was last changed.
        /// </summary>
        public DateTime LastModified { get; set; }

        /// <summary>
        /// Gets or sets the URL that opens the item.
        /// </summary>
        public string Url { get; set; }
    }
}
