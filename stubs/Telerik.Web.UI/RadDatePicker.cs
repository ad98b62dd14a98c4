// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// A date picker.
    /// </summary>
    public class RadDatePicker : WebControl
    {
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
            get
            {
                object value = this.ViewState["MinDate"];
                return value != null ? (DateTime)value : new DateTime(1980, 1, 1);
            }

            set
            {
                this.ViewState["MinDate"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the latest date that can be picked; 2099-12-31 by default.
        /// </summary>
        public DateTime MaxDate
        {
            get
            {
                object value = this.ViewState["MaxDate"];
                return value != null ? (DateTime)value : new DateTime(2099, 12, 31);
            }

            set
            {
                this.ViewState["MaxDate"] = value;
            }
        }
    }
}
