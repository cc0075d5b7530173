using System.Runtime.Serialization;

namespace LorvoVia.Foundation.Enums
{
    /// <summary>
    /// What to do with a cached object when caches are synchronised.
    /// </summary>
    [DataContract]
    public enum CacheSyncType
    {
        /// <summary>
        /// Not defined.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Synchronise the cached object with the stored one.
        /// </summary>
        [EnumMember]
        Synchronise = 1,

        /// <summary>
        /// Delete the object from the cache.
        /// </summary>
        [EnumMember]
        Delete = 2
    }
}
