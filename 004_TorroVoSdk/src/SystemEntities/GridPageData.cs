/*
 * A data-contract bundle for a grid page. It holds view access, the published toolbar and business
 * object, records per page, and switches for advanced filtering and user-defined values.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class GridPageData
    {
        [DataMember]
        public bool HasViewAccess { get; set; }
        [DataMember]
        public PublishedToolbar Toolbar { get; set; }
        [DataMember]
        public PublishedBusinessObject BusinessObject { get; set; }
        [DataMember]
        public int RecordsPerPage { get; set; }
        [DataMember]
        public bool EnableAdvancedFilter { get; set; }
        [DataMember]
        public bool AllowUserDefinedValues { get; set; }
    }
}
