using System.Runtime.Serialization;

namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Trace execution level
    /// </summary>
    [DataContract]
    public enum TraceLevel
    {
        /// <summary>
        /// Not defined
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Trace for information purpose
        /// </summary>
        [EnumMember]
        Information = 1,

        /// <summary>
        /// Trace for warning messages/caution
        /// </summary>
        [EnumMember]
        Warning = 2,

        /// <summary>
        /// Trace for error messages
        /// </summary>
        [EnumMember]
        Error = 3
    }
}
