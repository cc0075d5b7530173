/*
 * Returns document fields and document list fields, each type carrying its query, plus a
 * TotalRecords count that is stored separately from either list's length.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.SystemEntities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DocumentFieldResponse : BaseApiResponse
    {
        [DataMember]
        public List<DocumentFieldWithQuery> Fields { get; set; }
        [DataMember]
        public List<DocumentListFieldWithQuery> ListFields { get; set; }
        [DataMember]
        public int TotalRecords { get; set; }
    }
}
