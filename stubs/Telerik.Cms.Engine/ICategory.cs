// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Cms.Engine
{
    /// <summary>
    /// A category of a content provider.
    /// </summary>
    public interface ICategory
    {
        /// <summary>
        /// Gets the identifier of the category.
        /// </summary>
        Guid ID { get; }

        /// <summary>
        /// Gets the name of the category.
        /// </summary>
        string CategoryName { get; }
    }
}
