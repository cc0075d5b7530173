/*
 * Three separate access flags for an assessment (edit, read only, unauthorized), each false by
 * default.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class AssessmentSecurityInfo
    {
        public AssessmentSecurityInfo()
        {
           
        }

        public bool CanEdit { get; set; }

        public bool ReadOnly { get; set; }

        public bool Unauthorized { get; set; }
    }
}
