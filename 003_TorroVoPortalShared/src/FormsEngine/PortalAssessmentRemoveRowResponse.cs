/*
 * Reply to a row removal, carrying the section question identifier and the row number that locate
 * the row.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class PortalAssessmentRemoveRowResponse
    {
        [DataMember]
        public string SectionQuestionIdentifier { get; set; }

        [DataMember]
        public int RowId { get; set; }
    }
}
