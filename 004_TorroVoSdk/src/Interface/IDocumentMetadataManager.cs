/*
 * Declares getting document metadata, optionally for one section, and loading further data into it
 * for a display mode and print flag.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.Enums;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentMetadataManager
    {
        DocumentMetadata Get(Guid documentId, bool printing, Guid? sectionId = null);
        void LoadAdditionalData(DocumentMetadata documentMetadata, Guid documentId, DocumentDisplayMode displayMode, bool printing);
    }
}
