/*
 * A record sent as a request: an optional Id, the business object name, its field values as a
 * name-to-string map, and an optional CWDataFormId.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    public class PortalRecord : RequestBase
    {
        [DataMember]
        public Guid? Id { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public Dictionary<string, string> Fields { get; set; }

        [DataMember]
        public Guid? CWDataFormId { get; set; }
    }
}
