/*
 * Plain result of creating an assessment print record: a nullable id, a success flag and an error
 * message, with no serialization attributes.
 */
using System;

namespace TorroVo.Sdk.ServiceResponse
{
    public class CreateAssessmentPrintRecordResponse
    {
        public Guid? Id { get; set; }
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }
}
