// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Rss
{
    /// <summary>An item of an RSS channel.</summary>
    public class RssItem
    {
        private readonly RssEnclosure enclosure = new RssEnclosure();
        private readonly RssSource source = new RssSource();

        /// <summary>Gets or sets the title.</summary>
        public string Title { get; set; }

        /// <summary>Gets or sets the link.</summary>
        public Uri Link { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the author.</summary>
        public string Author { get; set; }

        /// <summary>Gets or sets the URL of the comments page.</summary>
        public string Comments { get; set; }

        /// <summary>Gets or sets the publication date.</summary>
        public DateTime PubDate { get; set; }

        /// <summary>Gets the attached media.</summary>
        public RssEnclosure Enclosure
        {
            get { return this.enclosure; }
        }

        /// <summary>Gets the source channel.</summary>
        public RssSource Source
        {
            get { return this.source; }
        }
    }

    /// <summary>The attached media of an RSS item.</summary>
    public class RssEnclosure
    {
        /// <summary>Gets or sets the URL.</summary>
        public Uri Url { get; set; }

        /// <summary>Gets or sets the MIME type.</summary>
        public string Type { get; set; }
    }

    /// <summary>The source channel of an RSS item.</summary>
    public class RssSource
    {
        /// <summary>Gets or sets the name.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the URL.</summary>
        public Uri Url { get; set; }
    }
}
