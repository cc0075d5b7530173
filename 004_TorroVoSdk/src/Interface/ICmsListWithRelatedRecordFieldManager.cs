/*
 * Declares loading linked read-only fields for the given document metadata.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface ICmsListWithRelatedRecordFieldManager
    {

        void LoadLinkedReadonlyFields(DocumentMetadata documentMetadata);
    }
}
