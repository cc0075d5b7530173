using System.Runtime.Serialization;

namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Constants for Duplicate Detection criteria.
    /// </summary>
    [DataContract]
    public enum DuplicateDetectionCriterion
    {
        /// <summary>
        /// Unknown state.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// When the date is the same as the date on the record being saved, duplicate records are returned.
        /// </summary>
        [EnumMember]
        SameDate = 1,
        /// <summary>
        /// When the date and time are the same as those on the record being saved, duplicate records are returned.
        /// </summary>
        [EnumMember]
        SameDateAndTime = 2,
        /// <summary>
        /// When the field on the record you are saving matches the same field on other records, duplicate records are returned.
        /// </summary>
        [EnumMember]
        ExactMatch = 3,
        /// <summary>
        /// When the first two characters of the field on the record you are saving match the first two characters of the field on the other records, duplicate records are returned.
        /// </summary>
        [EnumMember]
        SameFirstCharacters = 4,
        /// <summary>
        /// When the field on the record you are saving has an equal value to the same field on the other records
        /// </summary>
        [EnumMember]
        Equals = 7
    }
}
