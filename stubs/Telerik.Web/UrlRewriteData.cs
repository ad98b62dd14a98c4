// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Web
{
    /// <summary>
    /// What a friendly URL resolves to: a query string key and the item identifier it carries.
    /// </summary>
    public interface IUrlRewriteData
    {
        /// <summary>
        /// Gets the query string key the identifier goes under.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Gets the identifier of the item.
        /// </summary>
        Guid ID { get; }
    }

    /// <summary>
    /// What a friendly URL resolves to: a query string key and the item identifier it carries.
    /// </summary>
    public class UrlRewriteData : IUrlRewriteData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UrlRewriteData"/> class.
        /// </summary>
        /// <param name="key">The query string key the identifier goes under.</param>
        /// <param name="id">The identifier of the item.</param>
        public UrlRewriteData(string key, Guid id)
        {
            this.Key = key;
            this.ID = id;
        }

        /// <summary>
        /// Gets the query string key the identifier goes under.
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// Gets the identifier of the item.
        /// </summary>
        public Guid ID { get; private set; }
    }
}
