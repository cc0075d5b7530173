/*
 * Request to delete one row of a repeating grid question. It names the record and business object
 * the row belongs to, the website, and the section question identifier with the row number.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class PortalAssessmentRemoveRowRequest
    {
        [DataMember] public Guid RecordId { get; set; }

        [DataMember] public string BusinessObjectName { get; set; }

        [DataMember] public string SectionQuestionIdentifier { get; set; }

        [DataMember] public int RowId { get; set; }

        [DataMember]
        public Guid WebsiteId { get; set; }
    }
}
