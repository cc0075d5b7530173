/*
 * Returns an assessment as a file: the bytes with a name, extension and id, plus its own error
 * flag and message, since it has no base response type.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class AssessmentPdfResponse
    {
        [DataMember]
        public bool HasError { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string Extension { get; set; }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public byte[] FileData { get; set; }
    }
}
