using System.Runtime.Serialization;

namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Specifies various file types.
    /// </summary>
    [DataContract]
    public enum FileType
    {
        /// <summary>
        /// Unknown file type.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Document.
        /// </summary>
        [EnumMember]
        Document = 1,

        /// <summary>
        /// Image.
        /// </summary>
        [EnumMember]
        Image = 2,

        /// <summary>
        /// Audio.
        /// </summary>
        [EnumMember]
        Audio = 3,

        /// <summary>
        /// Video.
        /// </summary>
        [EnumMember]
        Video = 4,

        /// <summary>
        /// Held as a file in file storage.
        /// </summary>
        [EnumMember]
        File = 5,

        /// <summary>
        /// Held in the database.
        /// </summary>
        [EnumMember]
        Database = 6,
    }
}
