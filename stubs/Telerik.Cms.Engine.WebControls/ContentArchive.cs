// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Cms.Web.UI;

namespace Telerik.Cms.Engine.WebControls
{
    /// <summary>
    /// A public-site control that lists the months in which the provider's published, unexpired items were published,
    /// newest first, with their counts, each linking to this page's list of that month ("?DateFrom=yyyy-MM-01").
    /// </summary>
    /// <remarks>The layout template holds a <see cref="Repeater"/> with ID "Months", bound to <see cref="ArchiveMonth"/> items.</remarks>
    public abstract class ContentArchive : CompositeControl
    {
        /// <summary>Gets the query key that names a single item.</summary>
        public abstract string ContentItemKey { get; }

        /// <summary>Gets the query key that names the provider of a single item.</summary>
        public abstract string ContentProviderKey { get; }

        /// <summary>Gets or sets the name of the provider whose items are counted.</summary>
        public virtual string ProviderName
        {
            get { return (string)this.ViewState["ProviderName"]; }
            set { this.ViewState["ProviderName"] = value; }
        }

        /// <summary>Gets or sets the virtual path of the layout template; when empty, the embedded <see cref="LayoutTemplateName"/> is used.</summary>
        public virtual string LayoutTemplatePath
        {
            get { return (string)this.ViewState["LayoutTemplatePath"]; }
            set { this.ViewState["LayoutTemplatePath"] = value; }
        }

        /// <summary>Gets the resource name of the embedded layout template.</summary>
        public abstract string LayoutTemplateName { get; }

        /// <summary>Gets or sets the meta field that dates an item.</summary>
        public virtual string PublicationDateField
        {
            get { return (string)this.ViewState["PublicationDateField"] ?? "Publication_Date"; }
            set { this.ViewState["PublicationDateField"] = value; }
        }

        /// <summary>Gets or sets the meta field after which an item is no longer shown.</summary>
        public virtual string ExpirationDateField
        {
            get { return (string)this.ViewState["ExpirationDateField"] ?? "Expiration_Date"; }
            set { this.ViewState["ExpirationDateField"] = value; }
        }

        /// <summary>Gets the provider used when <see cref="ProviderName"/> is empty.</summary>
        protected abstract string GetDefaultContentProvider();

        /// <summary>Gets the tag the control renders in.</summary>
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        /// <summary>
        /// Instantiates the layout template and binds its "Months" repeater.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();
            PlaceHolder holder = new PlaceHolder();
            holder.EnableViewState = false;
            this.Controls.Add(holder);
            ITemplate template = ControlUtils.GetTemplate(this.LayoutTemplatePath, this.LayoutTemplateName, this.GetType(), this.GetType(), this.GetType(), null);
            if (template != null)
            {
                template.InstantiateIn(holder);
            }

            Repeater months = ControlUtils.FindDescendant(holder, "Months") as Repeater;
            if (months != null)
            {
                months.DataSource = this.GetMonths();
                months.DataBind();
            }
        }

        /// <summary>
        /// Counts the published, unexpired items of the provider by the month they were published in, newest first.
        /// </summary>
        protected virtual IList<ArchiveMonth> GetMonths()
        {
            string providerName = string.IsNullOrEmpty(this.ProviderName) ? this.GetDefaultContentProvider() : this.ProviderName;
            IMetaSearchInfo[] filter =
            {
                new MetaSearchInfo(MetaValueTypes.DateTime, this.PublicationDateField, "#now", SearchCondition.LessOrEqual),
                new MetaSearchInfo(MetaValueTypes.DateTime, this.ExpirationDateField, "#now", SearchCondition.MoreOrEqualsThan),
            };
            SortedDictionary<DateTime, int> counts = new SortedDictionary<DateTime, int>();
            foreach (IContent item in new ContentManager(providerName).GetContent(filter))
            {
                DateTime date = Convert.ToDateTime(item.GetMetaData(this.PublicationDateField), CultureInfo.InvariantCulture);
                DateTime month = new DateTime(date.Year, date.Month, 1);
                int count;
                counts.TryGetValue(month, out count);
                counts[month] = count + 1;
            }

            List<ArchiveMonth> months = new List<ArchiveMonth>();
            string page = this.Context != null ? this.Context.Request.Path : string.Empty;
            foreach (KeyValuePair<DateTime, int> pair in counts)
            {
                months.Insert(0, new ArchiveMonth(pair.Key, pair.Value, page + "?DateFrom=" + pair.Key.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
            }

            return months;
        }
    }

    /// <summary>
    /// A month of a <see cref="ContentArchive"/>: its items' count and the link to them.
    /// </summary>
    public sealed class ArchiveMonth
    {
        /// <summary>Initializes a new instance of the <see cref="ArchiveMonth"/> class.</summary>
        public ArchiveMonth(DateTime month, int count, string url)
        {
            this.Month = month;
            this.Count = count;
            this.Url = url;
        }

        /// <summary>Gets the first day of the month.</summary>
        public DateTime Month { get; private set; }

        /// <summary>Gets the month's name and year, such as "March 2024".</summary>
        public string Text
        {
            get { return this.Month.ToString("MMMM yyyy", CultureInfo.CurrentCulture); }
        }

        /// <summary>Gets the number of items published in the month.</summary>
        public int Count { get; private set; }

        /// <summary>Gets the URL of the list of the month's items.</summary>
        public string Url { get; private set; }
    }
}
