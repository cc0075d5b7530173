/*
 * Plain holder with a string question id and a nullable print-exclusion flag.
 */
namespace TorroVo.Sdk.ServiceRequest
{
    public class UpdateSectionQuestionRequest
    {
        public string SectionQuestionId { get; set; }
        public bool? ExcludeFromPrint { get; set; }
    }
}
