using System.Runtime.Serialization;

namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// The kind of value a rule condition compares. None (0) is also what an unset data type
    /// reads as. The numbers follow PlaceholderType's for the types both have.
    /// </summary>
    [DataContract]
    public enum ConditionDataType
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        String = 1,

        [EnumMember]
        Float = 2,

        [EnumMember]
        Integer = 3,

        [EnumMember]
        Boolean = 4,

        [EnumMember]
        DateTime = 5,

        /// <summary>
        /// One of a set of values (choice, checklist, lookup or pick-list answers).
        /// </summary>
        [EnumMember]
        Value = 6
    }
}
