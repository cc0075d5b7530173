/*
 * Declares portal assessment operations, each wrapping its result in RetrieveResponse of a
 * specific payload type. Get and Print share RetrievePortalAssessmentRequest, while saving,
 * submitting, and adding or removing rows each take their own request type.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.FormsEngine;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Interface
{
    public interface IPortalAssessmentManager
    {
        RetrieveResponse<PortalAssessment> Get(RetrievePortalAssessmentRequest request);

        RetrieveResponse<MessageResponse> Save(SavePortalAssessmentRequest request);

        RetrieveResponse<SubmitPortalAssessmentResponse> Submit(SubmitPortalAssessmentRequest request);

        RetrieveResponse<PortalAssessmentPrintResponse> Print(RetrievePortalAssessmentRequest request);

        RetrieveResponse<PortalAssessmentRemoveRowResponse> RemoveRow(PortalAssessmentRemoveRowRequest request);

        RetrieveResponse<PortalAssessmentAddRowResponse> AddRow(PortalAssessmentAddRowRequest request);
    }
}
