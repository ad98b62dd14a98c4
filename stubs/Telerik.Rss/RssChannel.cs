// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;

namespace Telerik.Rss
{
    /// <summary>
    /// An RSS channel: its title, description, link and items.
    /// </summary>
    public class RssChannel
    {
        private readonly List<RssItem> items = new List<RssItem>();

        /// <summary>
        /// Gets or sets the identifier of the channel.
        /// </summary>
        public Guid ChannelId { get; set; }

        /// <summary>
        /// Gets or sets the title of the channel.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the description of the channel.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the link of the channel.
        /// </summary>
        public Uri Link { get; set; }

        /// <summary>
        /// Gets the items of the channel.
        /// </summary>
        public List<RssItem> Items
        {
            get { return this.items; }
        }
    }
}
