/*
 * Declares lookups of document list fields, either all or by ids, and loading them into document
 * metadata.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentListFieldManager
    {
        List<DocumentListField> GetAll();
        List<DocumentListField> Get(List<Guid> ids);
        void LoadFields(DocumentMetadata documentMetadata);
    }
}
