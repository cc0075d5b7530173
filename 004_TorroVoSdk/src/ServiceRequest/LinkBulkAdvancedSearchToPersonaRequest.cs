/*
 * Links a set of user data view ids to one persona; the ids may come as any enumerable sequence.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest {
    [DataContract]
    public class LinkBulkAdvancedSearchToPersonaRequest {
        [DataMember]
        public Guid PersonaId { get; set; }
        [DataMember]
        public IEnumerable<Guid> UserDataViewIds { get; set; }
    }
}
