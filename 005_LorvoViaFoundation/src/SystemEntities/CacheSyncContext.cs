using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using LorvoVia.Foundation.Enums;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Cache synchronisation context
    /// </summary>
    [DataContract]
    public class CacheSyncContext
    {

        /// <summary>
        /// Cache operations i.e. remove from cache for business instance with id=
        /// </summary>
        [DataMember]
        public List<CacheOperation> Operations { get; set; }

        

        /// <summary>
        /// Identifier of object to synchronise
        /// </summary>
        [DataMember]
        public Guid? Id { get; set; }

        /// <summary>
        /// Logical name of the entity
        /// </summary>
        [DataMember]
        public string EntityLogicalName { get; set; }

        /// <summary>
        /// Sync type i.e. synchronise entity with id=
        /// </summary>
        [DataMember]
        public CacheSyncType SyncType { get; set; }
    }
}
