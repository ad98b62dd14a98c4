// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;

namespace Telerik.Rss
{
    /// <summary>An RSS channel.</summary>
    public class RssChannel
    {
        private readonly List<RssItem> items = new List<RssItem>();

        /// <summary>Gets or sets the identifier.</summary>
        public Guid ChannelId { get; set; }

        /// <summary>Gets or sets the title.</summary>
        public string Title { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the link.</summary>
        public Uri Link { get; set; }

        /// <summary>Gets the items.</summary>
        public List<RssItem> Items
        {
            get { return this.items; }
        }
    }
}
