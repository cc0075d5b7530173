/*
 * Lookup result holding PortalLookupValue records, each pairing a Guid with text, plus a
 * HasMoreRecords flag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalLookupResponse
    {
        [DataMember]
        public bool HasMoreRecords { get; set; }

        [DataMember]
        public List<PortalLookupValue> Records { get; set; }
    }
}
