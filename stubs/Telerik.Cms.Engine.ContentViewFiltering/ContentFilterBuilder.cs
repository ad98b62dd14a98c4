// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Globalization;
using Telerik.Cms.Engine.WebControls;

namespace Telerik.Cms.Engine.ContentViewFiltering
{
    /// <summary>
    /// Adds search conditions to a content view's <see cref="ContentView.FilterExpression"/>, one line per condition
    /// ("Key|ValueType|Condition|Join|Value"), so that they survive postbacks with the expression.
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
        /// Appends a search condition to the view's filter expression.
        /// </summary>
        /// <param name="filter">The search condition.</param>
        public void AddFilter(IMetaSearchInfo filter)
        {
            if (filter == null)
            {
                throw new ArgumentNullException("filter");
            }

            string value = filter.Value is DateTime
                ? ((DateTime)filter.Value).ToString("o", CultureInfo.InvariantCulture)
                : Convert.ToString(filter.Value, CultureInfo.InvariantCulture);
            this.view.FilterExpression += string.Join("|", filter.Key, filter.ValueType, filter.Condition, filter.Join, value) + "\n";
        }

        /// <summary>
        /// Reads the search conditions of a filter expression written by <see cref="AddFilter"/>.
        /// </summary>
        /// <param name="expression">The filter expression; null or empty holds none.</param>
        /// <returns>The search conditions, in the order they were added.</returns>
        public static IMetaSearchInfo[] Parse(string expression)
        {
            List<IMetaSearchInfo> filters = new List<IMetaSearchInfo>();
            foreach (string line in (expression ?? string.Empty).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split(new char[] { '|' }, 5);
                MetaValueTypes type = (MetaValueTypes)Enum.Parse(typeof(MetaValueTypes), parts[1]);
                object value = type == MetaValueTypes.DateTime && parts[4] != "#now"
                    ? (object)DateTime.Parse(parts[4], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                    : parts[4];
                filters.Add(new MetaSearchInfo(type, parts[0], value, (SearchCondition)Enum.Parse(typeof(SearchCondition), parts[2]), (JoinType)Enum.Parse(typeof(JoinType), parts[3])));
            }

            return filters.ToArray();
        }
    }
}
