// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// A date picker: a text input holding the date as "yyyy-MM-dd HH:mm".
    /// </summary>
    public class RadDatePicker : WebControl, IPostBackDataHandler
    {
        /// <summary>
        /// The format the date is shown and read in.
        /// </summary>
        internal const string DateFormat = "yyyy-MM-dd HH:mm";

        /// <summary>
        /// Gets or sets the picked date, or null when none is picked.
        /// </summary>
        public DateTime? SelectedDate
        {
            get { return (DateTime?)this.ViewState["SelectedDate"]; }
            set { this.ViewState["SelectedDate"] = value; }
        }

        /// <summary>
        /// Gets or sets the earliest date that can be picked; 1980-01-01 by default.
        /// </summary>
        public DateTime MinDate
        {
            get { return (DateTime?)this.ViewState["MinDate"] ?? new DateTime(1980, 1, 1); }
            set { this.ViewState["MinDate"] = value; }
        }

        /// <summary>
        /// Gets or sets the latest date that can be picked; 2099-12-31 by default.
        /// </summary>
        public DateTime MaxDate
        {
            get { return (DateTime?)this.ViewState["MaxDate"] ?? new DateTime(2099, 12, 31); }
            set { this.ViewState["MaxDate"] = value; }
        }

        /// <summary>
        /// Reads the posted date; an empty or unreadable one picks none.
        /// </summary>
        /// <returns>False: the picker raises no change event.</returns>
        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            DateTime date;
            this.SelectedDate = DateTime.TryParse(postCollection[postDataKey], CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
            return false;
        }

        /// <summary>
        /// Raises no event.
        /// </summary>
        public void RaisePostDataChangedEvent()
        {
        }

        /// <summary>
        /// Renders the text input.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, this.UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, this.SelectedDate.HasValue ? this.SelectedDate.Value.ToString(DateFormat, CultureInfo.InvariantCulture) : string.Empty);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }
}
