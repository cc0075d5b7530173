/*
 * Returns published documents, their categories and a total record count; the count is a separate
 * value and is not derived from the Documents list.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.SystemEntities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DocumentResponse : BaseApiResponse
    {
        [DataMember]
        public List<PublishedDocument> Documents { get; set; }
        [DataMember]
        public int TotalRecords { get; set; }
        [DataMember]
        public List<DocumentCategory> Categories { get; set; }
    }
}
