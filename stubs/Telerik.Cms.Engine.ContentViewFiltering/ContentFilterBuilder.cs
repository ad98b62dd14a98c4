// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using Telerik.Cms.Engine.WebControls;

namespace Telerik.Cms.Engine.ContentViewFiltering
{
    /// <summary>
    /// Adds search conditions to the filter of a content view.
    /// </summary>
    public class ContentFilterBuilder
    {
        private readonly ContentView view;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentFilterBuilder"/> class.
        /// </summary>
        /// <param name="view">The content view whose filter is built.</param>
        public ContentFilterBuilder(ContentView view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            this.view = view;
        }

        /// <summary>
        /// Adds a search condition to the view's filter.
        /// </summary>
        /// <param name="filter">The search condition.</param>
        public void AddFilter(IMetaSearchInfo filter)
        {
            if (filter == null)
            {
                throw new ArgumentNullException("filter");
            }

            this.view.Filters.Add(filter);
        }
    }
}
