/*
 * A data contract type that declares no data members at all.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class PortalAssessmentAddRowRequest
    {
    }
}
