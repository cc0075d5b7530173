/*
 * Holds the result of completing an assessment, with the same cancel, rules and error members as
 * the close response plus the mandatory questions left empty.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class AssessmentOnCompleteResponse
    {
        /// <summary>
        /// Stays null unless the producer sets it, because no constructor creates an empty list.
        /// </summary>
        [DataMember]
        public List<MandatoryQuestion> EmptyMandatoryQuestions { get; set; }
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
