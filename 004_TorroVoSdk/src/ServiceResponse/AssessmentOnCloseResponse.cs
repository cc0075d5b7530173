/*
 * Carries the result of closing an assessment: a cancel-save flag, a rules message, and its own
 * error flag and text, because it derives from no base response type.
 */
using LorvoVia.Foundation.Helpers;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class AssessmentOnCloseResponse
    {
        [DataMember]
        public bool CancelSave { get; set; }

        [DataMember]
        public string RulesMessage { get; set; }

        [DataMember]
        public bool HasError { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
