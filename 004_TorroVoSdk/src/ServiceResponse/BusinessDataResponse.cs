/*
 * Returns one business data record with break-glass and pinned flags, a name-value dictionary of
 * field types and the list of query fields, on top of the shared error state.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.SystemEntities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class BusinessDataResponse : BaseServiceResponse
    {
        [DataMember]
        public BusinessData Data { get; set; }
        [DataMember]
        public bool BreakGlass { get; set; }
        [DataMember]
        public bool IsPinned { get; set; }
        [DataMember]
        public NameValueDictionary<BusinessObjectFieldType> FieldTypes { get; set; }
        [DataMember]
        public List<FieldTableAlias> QueryFields { get; set; }
    }
}
