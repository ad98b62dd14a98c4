// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Cms.Engine
{
    /// <summary>
    /// The kinds of values a meta data field holds.
    /// </summary>
    public enum MetaValueTypes
    {
        /// <summary>
        /// A short string.
        /// </summary>
        ShortText,

        /// <summary>
        /// A long string.
        /// </summary>
        LongText,

        /// <summary>
        /// A date and time.
        /// </summary>
        DateTime,

        /// <summary>
        /// A whole number.
        /// </summary>
        Integer,

        /// <summary>
        /// A true or false value.
        /// </summary>
        Boolean
    }

    /// <summary>
    /// The description of a meta data field of a content provider.
    /// </summary>
    public interface IMetaInfo
    {
        /// <summary>
        /// Gets the name of the field.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Gets the kind of value the field holds.
        /// </summary>
        MetaValueTypes ValueType { get; }
    }
}
