/*
 * Declares marking a record in error and undoing it. Each takes its own request type, and both
 * return RecordInErrorResponse.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Interface
{
    public interface IRecordInErrorManager
    {
        RecordInErrorResponse RecordInError(RecordInErrorRequest request);

        RecordInErrorResponse UndoRecordedInError(UndoRecordInErrorRequest request);
    }
}
