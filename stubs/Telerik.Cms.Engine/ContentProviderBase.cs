// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Provider;
using Telerik.Cms.Engine.Security;

namespace Telerik.Cms.Engine
{
    /// <summary>
    /// A content provider: a named store of content items with its settings and its permissions root.
    /// This stand-in holds no items yet.
    /// </summary>
    public class ContentProviderBase : ProviderBase
    {
        private readonly GlobalPermissions permissions;
        private readonly Dictionary<string, IMetaInfo> metaKeys;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentProviderBase"/> class with no rights granted.
        /// </summary>
        public ContentProviderBase()
        {
            this.permissions = new GlobalPermissions();
            this.metaKeys = new Dictionary<string, IMetaInfo>();
        }

        /// <summary>
        /// Gets or sets a value indicating whether items of this provider take comments.
        /// </summary>
        public bool AllowComments { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether items of this provider go through a workflow.
        /// </summary>
        public bool AllowWorkflow { get; set; }

        /// <summary>
        /// Gets or sets the application-relative path of the command panel template for this provider.
        /// </summary>
        public string CommandPanelTemplate { get; set; }

        /// <summary>
        /// Gets the permissions root of this provider, which holds the rights granted on it.
        /// </summary>
        public GlobalPermissions Permissions
        {
            get { return this.permissions; }
        }

        /// <summary>
        /// Gets the meta data fields of this provider's items, by field name.
        /// </summary>
        public virtual IDictionary<string, IMetaInfo> MetaKeys
        {
            get { return this.metaKeys; }
        }

        /// <summary>
        /// Gets one item by its identifier.
        /// </summary>
        /// <param name="id">The identifier of the item.</param>
        /// <returns>The item, or null when there is none with that identifier.</returns>
        public virtual IContent GetContent(Guid id)
        {
            return null;
        }

        /// <summary>
        /// Gets items that meet the filter, sorted and paged.
        /// </summary>
        /// <param name="from">The index of the first item to return.</param>
        /// <param name="max">The largest number of items to return; 0 or less returns all.</param>
        /// <param name="sortExpression">The sort expression, such as "Publication_Date DESC"; null or empty keeps the stored order.</param>
        /// <param name="filter">The search conditions; null or empty returns every item.</param>
        /// <returns>The items (<see cref="IContent"/> and <see cref="IOwnership"/>).</returns>
        public virtual IList GetContent(int from, int max, string sortExpression, IMetaSearchInfo[] filter)
        {
            return new ArrayList();
        }

        /// <summary>
        /// Gets the categories of this provider.
        /// </summary>
        /// <returns>The categories (<see cref="ICategory"/>).</returns>
        public virtual IList GetCategories()
        {
            return new ArrayList();
        }
    }
}
