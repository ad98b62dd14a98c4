// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Globalization;

namespace Telerik.Framework.Rss
{
    /// <summary>
    /// How the summary of a feed item is made. Its text form is "Mode;Count;StripHtml;Field1,Field2",
    /// for example "ByWordCount;50;False;" or "ByField;0;False;Title"; <see cref="Parse"/> reads what <see cref="ToString"/> writes.
    /// </summary>
    public class SummarySettings
    {
        /// <summary>
        /// The number of words of the default summary.
        /// </summary>
        private const int DefaultWordCount = 50;

        private readonly string[] fields;

        /// <summary>
        /// Initializes a new instance of the <see cref="SummarySettings"/> class that makes no summary (<see cref="SummaryMode.None"/>).
        /// </summary>
        public SummarySettings()
            : this(SummaryMode.None, 0, false, new string[0])
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SummarySettings"/> class that takes the summary from one field (<see cref="SummaryMode.ByField"/>).
        /// </summary>
        /// <param name="field">The name of the field.</param>
        public SummarySettings(string field)
            : this(SummaryMode.ByField, 0, false, new string[] { field })
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SummarySettings"/> class.
        /// </summary>
        /// <param name="mode">How the summary is made.</param>
        /// <param name="count">The number of words of the summary.</param>
        /// <param name="stripHtml">Whether markup is removed from the summary.</param>
        /// <param name="fields">The fields the summary is taken from, for <see cref="SummaryMode.ByField"/>.</param>
        public SummarySettings(SummaryMode mode, int count, bool stripHtml, string[] fields)
        {
            this.Mode = mode;
            this.Count = count;
            this.StripHtml = stripHtml;
            this.fields = fields == null ? new string[0] : (string[])fields.Clone();
        }

        /// <summary>
        /// How a summary is made.
        /// </summary>
        public enum SummaryMode
        {
            /// <summary>
            /// The first <see cref="Count"/> words of the content, the default.
            /// </summary>
            Auto,

            /// <summary>
            /// The first <see cref="Count"/> words of the content, as chosen by the user.
            /// </summary>
            ByWordCount,

            /// <summary>
            /// The values of the <see cref="Fields"/>.
            /// </summary>
            ByField,

            /// <summary>
            /// No summary: the whole content.
            /// </summary>
            None
        }

        /// <summary>
        /// Gets the default settings: an automatic summary of 50 words.
        /// </summary>
        public static SummarySettings Default
        {
            get { return new SummarySettings(SummaryMode.Auto, SummarySettings.DefaultWordCount, false, new string[0]); }
        }

        /// <summary>
        /// Gets how the summary is made.
        /// </summary>
        public SummaryMode Mode { get; private set; }

        /// <summary>
        /// Gets the number of words of the summary.
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// Gets a value indicating whether markup is removed from the summary.
        /// </summary>
        public bool StripHtml { get; private set; }

        /// <summary>
        /// Gets a copy of the names of the fields the summary is taken from.
        /// </summary>
        public string[] Fields
        {
            get { return (string[])this.fields.Clone(); }
        }

        /// <summary>
        /// Reads settings from their text form; null or empty text gives <see cref="Default"/>.
        /// </summary>
        /// <param name="value">The text form, "Mode;Count;StripHtml;Field1,Field2"; trailing parts may be left out.</param>
        /// <returns>The settings.</returns>
        /// <exception cref="FormatException">The text is not in that form.</exception>
        public static SummarySettings Parse(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return SummarySettings.Default;
            }

            string[] parts = value.Split(';');
            SummaryMode mode;
            if (!Enum.TryParse<SummaryMode>(parts[0], false, out mode) || !Enum.IsDefined(typeof(SummaryMode), mode))
            {
                throw new FormatException("'" + parts[0] + "' is not a summary mode.");
            }

            int count = 0;
            if (parts.Length > 1 && parts[1].Length > 0)
            {
                count = int.Parse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture);
            }

            bool stripHtml = false;
            if (parts.Length > 2 && parts[2].Length > 0)
            {
                stripHtml = bool.Parse(parts[2]);
            }

            string[] fields = new string[0];
            if (parts.Length > 3 && parts[3].Length > 0)
            {
                fields = parts[3].Split(',');
            }

            return new SummarySettings(mode, count, stripHtml, fields);
        }

        /// <summary>
        /// Gets the text form of the settings, which <see cref="Parse"/> reads back.
        /// </summary>
        /// <returns>The text form, "Mode;Count;StripHtml;Field1,Field2".</returns>
        public override string ToString()
        {
            return this.Mode.ToString() + ";"
                + this.Count.ToString(CultureInfo.InvariantCulture) + ";"
                + this.StripHtml.ToString() + ";"
                + string.Join(",", this.fields);
        }
    }
}
