/*
 * Declares one operation that sets application access on document metadata for a given display
 * mode.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentAccessManager
    {
        void SetApplicationAccess(DocumentMetadata documentMetadata, DocumentDisplayMode displayMode);
    }
}
