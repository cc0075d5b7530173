/*
 * Declares lookups of document field queries, either by id or all at once.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentFieldQueryManager
    {
        DocumentFieldQuery Get(Guid documentFieldQueryId);
        List<DocumentFieldQuery> GetAll();
    }
}
