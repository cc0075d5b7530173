/*
 * A data-contract bundle for a lookup page. It holds view access, the published business object,
 * records per page, and a list of multilookup business objects that stays null unless set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class LookupPageData
    {
        [DataMember]
        public bool HasViewAccess { get; set; }
        [DataMember]
        public List<MultilookupBusinessObject> MultilookupBusinessObjects { get; set; }
        [DataMember]
        public PublishedBusinessObject BusinessObject { get; set; }
        [DataMember]
        public int RecordsPerPage { get; set; }
    }
}
