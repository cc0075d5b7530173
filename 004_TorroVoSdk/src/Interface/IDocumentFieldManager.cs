/*
 * Declares lookups of document fields, either all, by id or by a list of ids, and loading fields
 * into document metadata.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentFieldManager
    {
        List<DocumentField> GetAll();
        List<DocumentField> Get(List<Guid> ids);
        DocumentField Get(Guid id);
        void LoadFields(DocumentMetadata documentMetadata);
    }
}
