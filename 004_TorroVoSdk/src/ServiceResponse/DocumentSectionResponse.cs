/*
 * Returns published document sections with a total record count that is held apart from the list's
 * length.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.SystemEntities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DocumentSectionResponse : BaseApiResponse
    {
        [DataMember]
        public List<PublishedDocumentSection> Sections { get; set; }
        [DataMember]
        public int TotalRecords { get; set; }
    }

}
