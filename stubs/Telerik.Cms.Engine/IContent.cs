// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Cms.Engine
{
    /// <summary>
    /// A content item of a content provider: its content plus named meta data values.
    /// </summary>
    public interface IContent
    {
        /// <summary>
        /// Gets the identifier of the item.
        /// </summary>
        Guid ID { get; }

        /// <summary>
        /// Gets the content (body) of the item.
        /// </summary>
        object Content { get; }

        /// <summary>
        /// Gets the time the item was last changed.
        /// </summary>
        DateTime DateModified { get; }

        /// <summary>
        /// Gets the application-relative URL of the item, with its extension.
        /// </summary>
        string UrlWithExtension { get; }

        /// <summary>
        /// Gets the value of a meta data field of the item.
        /// </summary>
        /// <param name="key">The name of the meta data field.</param>
        /// <returns>The value, or null when the item has no value for the field.</returns>
        object GetMetaData(string key);
    }

    /// <summary>
    /// An item that has an owner.
    /// </summary>
    public interface IOwnership
    {
        /// <summary>
        /// Gets the user name of the owner.
        /// </summary>
        string Owner { get; }
    }
}
