/*
 * Reports whether deleting assessment data succeeded, with an error message; it has no base
 * response type.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DeleteAssessmentDataResponse
    {
        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
