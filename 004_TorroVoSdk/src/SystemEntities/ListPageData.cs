/*
 * A data-contract bundle for a list page. It holds view and create access flags, the published
 * business object, and records per page.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ListPageData
    {
        [DataMember]
        public bool HasViewAccess { get; set; }
        [DataMember]
        public bool HasCreateAccess { get; set; }
        [DataMember]
        public PublishedBusinessObject BusinessObject { get; set; }
        [DataMember]
        public int RecordsPerPage { get; set; }
    }
}
