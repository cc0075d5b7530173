using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Handles fields whose values are written back from a document into the record.
    /// </summary>
    public interface IWriteBackFieldManager
    {
        /// <summary>
        /// Load the write back fields
        /// </summary>
        void LoadWriteBackFields(DocumentMetadata documentMetadata);
    }
}
