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
        /// Trace everything; the lowest level, so it sits below Information
        /// </summary>
        [EnumMember]
        Verbose = -1,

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
        Error = 3,

        /// <summary>
        /// Tracing switched off
        /// </summary>
        [EnumMember]
        Off = 4
    }
}
