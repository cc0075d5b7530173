using System.Runtime.Serialization;

namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// Specifies various formats of password.
    /// </summary>
    [DataContract]
    public enum PasswordFormat
    {
        /// <summary>
        /// Not defined.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Encrypted form, can be decrypted back.
        /// </summary>
        [EnumMember]
        Encrypted = 1,

        /// <summary>
        /// Hashed form cannot be decrypted back.
        /// </summary>
        [EnumMember]
        Hashed = 2
    }
}
