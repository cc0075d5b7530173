namespace LorvoVia.Foundation.Enums
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines Sort order.
    /// </summary>
    [DataContract]
    public enum SortOrder
    {
        /// <summary>
        /// Sort results in ascending order.
        /// </summary>
        [EnumMember]
        Ascending = 0,

        /// <summary>
        /// Sort results in descending order.
        /// </summary>
        [EnumMember]
        Descending = 1
    }
}
