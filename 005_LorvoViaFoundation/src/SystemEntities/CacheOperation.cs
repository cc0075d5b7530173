using System;
using System.Runtime.Serialization;

using LorvoVia.Foundation.Enums;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Cache operation. Identifies what operation to perform against a cached object. i.e. delete
    /// </summary>
    [DataContract]
    public class CacheOperation
    {
        /// <summary>
        /// Business object name
        /// </summary>
        [DataMember]
        public string BusinessObjectName { get; set; }

        /// <summary>
        /// Identifier of the object
        /// </summary>
        [DataMember]
        public Guid? Id { get; set; }

        /// <summary>
        /// Sync type. i.e. delete from cache
        /// </summary>
        [DataMember]
        public CacheSyncType SyncType { get; set; }
    }
}
