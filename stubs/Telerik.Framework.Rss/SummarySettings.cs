// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Text.RegularExpressions;
using Telerik.Cms.Engine;

namespace Telerik.Framework.Rss
{
    /// <summary>How a feed item's description is made; ToString gives "Mode;Count;StripHtml;Field1,Field2", which Parse reads back.</summary>
    public class SummarySettings
    {
        private readonly bool stripHtml;
        private readonly string[] fields;

        /// <summary>Makes no summary: the description is the whole content.</summary>
        public SummarySettings()
            : this(SummaryMode.None, 0, false, new string[0])
        {
        }

        /// <summary>Takes the description from a field.</summary>
        public SummarySettings(string field)
            : this(SummaryMode.ByField, 0, false, new string[] { field })
        {
        }

        /// <summary>Initializes the settings.</summary>
        public SummarySettings(SummaryMode mode, int count, bool stripHtml, string[] fields)
        {
            this.Mode = mode;
            this.Count = count;
            this.stripHtml = stripHtml;
            this.fields = fields;
        }

        /// <summary>How a summary is made: Auto and ByWordCount (the same) take the first Count words.</summary>
        public enum SummaryMode
        {
            /// <summary>The first Count words.</summary>
            Auto,

            /// <summary>The first Count words.</summary>
            ByWordCount = Auto,

            /// <summary>The values of the fields.</summary>
            ByField,

            /// <summary>The whole content.</summary>
            None
        }

        /// <summary>Gets the default settings: the first 50 words.</summary>
        public static SummarySettings Default
        {
            get { return new SummarySettings(SummaryMode.Auto, 50, false, new string[0]); }
        }

        /// <summary>Gets how the summary is made.</summary>
        public SummaryMode Mode { get; private set; }

        /// <summary>Gets the number of words of the summary.</summary>
        public int Count { get; private set; }

        /// <summary>Reads the text form; null or empty gives Default.</summary>
        public static SummarySettings Parse(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return SummarySettings.Default;
            }

            string[] parts = value.Split(';');
            return new SummarySettings((SummaryMode)Enum.Parse(typeof(SummaryMode), parts[0]), int.Parse(parts[1]), bool.Parse(parts[2]), parts[3].Length == 0 ? new string[0] : parts[3].Split(','));
        }

        /// <summary>Gets the text form.</summary>
        public override string ToString()
        {
            return this.Mode + ";" + this.Count + ";" + this.stripHtml + ";" + string.Join(",", this.fields);
        }

        /// <summary>Gets an item's description: its fields' values, its whole content or its first Count words.</summary>
        public string GetSummary(IContent content)
        {
            if (this.Mode == SummaryMode.ByField)
            {
                return string.Join(" ", Array.ConvertAll(this.fields, delegate(string field) { return Convert.ToString(content.GetMetaData(field)); }));
            }

            string text = Convert.ToString(content.Content);
            if (this.stripHtml)
            {
                text = Regex.Replace(text, "<[^>]*>", string.Empty);
            }

            string[] words = text.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            return this.Mode == SummaryMode.None || words.Length <= this.Count ? text : string.Join(" ", words, 0, this.Count);
        }
    }
}
