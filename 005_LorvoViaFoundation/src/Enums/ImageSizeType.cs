using System.Runtime.Serialization;

namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Specifies various sized of an image.
    /// </summary>
    [DataContract]
    public enum ImageSizeType
    {
        /// <summary>
        /// Unknown image type.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Original size of image.
        /// </summary>
        [EnumMember]
        Original = 1,

        /// <summary>
        /// Thumbnail version of image.
        /// </summary>
        [EnumMember]
        Thumbnail = 2,

        /// <summary>
        /// A profile.
        /// </summary>
        [EnumMember]
        Profile = 3,

        /// <summary>
        /// Large version of image.
        /// </summary>
        [EnumMember]
        Large = 4,
    }
}
