/*
 * Returns published document section questions with a total record count that is held apart from
 * the list's length.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.SystemEntities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DocumentSectionQuestionResponse : BaseApiResponse
    {
        [DataMember]
        public List<PublishedDocumentSectionQuestion> Questions { get; set; }
        [DataMember]
        public int TotalRecords { get; set; }
    }
}
