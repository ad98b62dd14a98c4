// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;

namespace Telerik.Cms.Engine
{
    /// <summary>
    /// A content item held in memory: its meta data by field name, its content, tags and owner.
    /// </summary>
    public class ContentItem : IContent, IOwnership
    {
        private readonly Dictionary<string, object> metaData = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> tags = new List<string>();
        private readonly ContentProviderBase provider;

        /// <summary>
        /// Initializes a new item of a provider.
        /// </summary>
        internal ContentItem(ContentProviderBase provider, Guid id)
        {
            this.provider = provider;
            this.ID = id;
        }

        /// <summary>Gets the identifier.</summary>
        public Guid ID { get; private set; }

        /// <summary>Gets the name of the provider that holds the item.</summary>
        public string ProviderName
        {
            get { return this.provider.Name; }
        }

        /// <summary>Gets or sets the content (the text of the item).</summary>
        public object Content { get; set; }

        /// <summary>Gets when the item was first saved.</summary>
        public DateTime DateCreated { get; internal set; }

        /// <summary>Gets when the item was last saved.</summary>
        public DateTime DateModified { get; internal set; }

        /// <summary>Gets the name of the user who first saved the item.</summary>
        public string Owner { get; internal set; }

        /// <summary>Gets the version number, counted from 1 by each save.</summary>
        public int Version { get; internal set; }

        /// <summary>Gets the tags of the item.</summary>
        public IList<string> Tags
        {
            get { return this.tags; }
        }

        /// <summary>
        /// Gets the application-relative URL of the item, from the provider's itemUrl setting ({0} the id, {1} the provider).
        /// </summary>
        public string UrlWithExtension
        {
            get { return string.Format(this.provider.ItemUrl, this.ID, this.ProviderName); }
        }

        /// <summary>
        /// Gets the value of a meta field, or null when it is not set.
        /// </summary>
        public object GetMetaData(string key)
        {
            object value;
            return this.metaData.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// Sets the value of a meta field.
        /// </summary>
        public void SetMetaData(string key, object value)
        {
            this.metaData[key] = value;
        }

        /// <summary>
        /// Copies the item, as a version or for editing.
        /// </summary>
        internal ContentItem Copy()
        {
            ContentItem copy = new ContentItem(this.provider, this.ID);
            copy.Content = this.Content;
            copy.DateCreated = this.DateCreated;
            copy.DateModified = this.DateModified;
            copy.Owner = this.Owner;
            copy.Version = this.Version;
            copy.tags.AddRange(this.tags);
            foreach (KeyValuePair<string, object> pair in this.metaData)
            {
                copy.metaData[pair.Key] = pair.Value;
            }
            return copy;
        }
    }
}
