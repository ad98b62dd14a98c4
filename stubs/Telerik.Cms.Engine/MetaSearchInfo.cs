// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Cms.Engine
{
    /// <summary>
    /// How a meta data value is compared with the value of a search condition. Names that mean the same comparison share a value.
    /// </summary>
    public enum SearchCondition
    {
        /// <summary>
        /// The field value equals the given value.
        /// </summary>
        Equal = 0,

        /// <summary>
        /// The field value is less than the given value.
        /// </summary>
        LessThan = 1,

        /// <summary>
        /// The field value is less than or equal to the given value.
        /// </summary>
        LessOrEqual = 2,

        /// <summary>
        /// The field value is less than or equal to the given value (same as <see cref="LessOrEqual"/>).
        /// </summary>
        LessOrEqualsThan = LessOrEqual,

        /// <summary>
        /// The field value is greater than the given value.
        /// </summary>
        GreaterThan = 3,

        /// <summary>
        /// The field value is greater than the given value (same as <see cref="GreaterThan"/>).
        /// </summary>
        MoreThan = GreaterThan,

        /// <summary>
        /// The field value is greater than or equal to the given value.
        /// </summary>
        MoreOrEqualsThan = 4
    }

    /// <summary>
    /// How a search condition is joined with the conditions before it.
    /// </summary>
    public enum JoinType
    {
        /// <summary>
        /// Both must hold.
        /// </summary>
        And,

        /// <summary>
        /// Either may hold.
        /// </summary>
        Or
    }

    /// <summary>
    /// A search condition on a meta data field.
    /// </summary>
    public interface IMetaSearchInfo
    {
        /// <summary>
        /// Gets the kind of value the field holds.
        /// </summary>
        MetaValueTypes ValueType { get; }

        /// <summary>
        /// Gets the name of the field.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Gets the value to compare with; the string "#now" stands for the time of the query.
        /// </summary>
        object Value { get; }

        /// <summary>
        /// Gets how the field value is compared with <see cref="Value"/>.
        /// </summary>
        SearchCondition Condition { get; }

        /// <summary>
        /// Gets how this condition is joined with the conditions before it.
        /// </summary>
        JoinType Join { get; }
    }

    /// <summary>
    /// A search condition on a meta data field.
    /// </summary>
    public class MetaSearchInfo : IMetaSearchInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MetaSearchInfo"/> class joined with <see cref="JoinType.And"/>.
        /// </summary>
        /// <param name="valueType">The kind of value the field holds.</param>
        /// <param name="key">The name of the field.</param>
        /// <param name="value">The value to compare with; "#now" stands for the time of the query.</param>
        /// <param name="condition">How the field value is compared with <paramref name="value"/>.</param>
        public MetaSearchInfo(MetaValueTypes valueType, string key, object value, SearchCondition condition)
            : this(valueType, key, value, condition, JoinType.And)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MetaSearchInfo"/> class.
        /// </summary>
        /// <param name="valueType">The kind of value the field holds.</param>
        /// <param name="key">The name of the field.</param>
        /// <param name="value">The value to compare with; "#now" stands for the time of the query.</param>
        /// <param name="condition">How the field value is compared with <paramref name="value"/>.</param>
        /// <param name="join">How this condition is joined with the conditions before it.</param>
        public MetaSearchInfo(MetaValueTypes valueType, string key, object value, SearchCondition condition, JoinType join)
        {
            this.ValueType = valueType;
            this.Key = key;
            this.Value = value;
            this.Condition = condition;
            this.Join = join;
        }

        /// <summary>
        /// Gets the kind of value the field holds.
        /// </summary>
        public MetaValueTypes ValueType { get; private set; }

        /// <summary>
        /// Gets the name of the field.
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// Gets the value to compare with; the string "#now" stands for the time of the query.
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// Gets how the field value is compared with <see cref="Value"/>.
        /// </summary>
        public SearchCondition Condition { get; private set; }

        /// <summary>
        /// Gets how this condition is joined with the conditions before it.
        /// </summary>
        public JoinType Join { get; private set; }
    }
}
