using System.Runtime.Serialization;

namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Defines the direction to be considered for sync
    /// </summary>
    [DataContract]
    public enum SyncDirection
    {
        /// <summary>
        /// Toher side to Current
        /// </summary>
        [EnumMember]
        DownloadOnly = 1,

        /// <summary>
        /// Current to Other side
        /// </summary>
        [EnumMember]
        UploadOnly = 2,

        /// <summary>
        /// Both side are in sync
        /// </summary>
        [EnumMember]
        Bidirectional = 3
    }
}
