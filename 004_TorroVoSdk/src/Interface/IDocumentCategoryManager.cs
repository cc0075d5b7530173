/*
 * Declares lookups of document categories, either all, by id or by document, plus the SDE query
 * strings for a category.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentCategoryManager
    {
        List<DocumentCategory> GetAll();
        DocumentCategory GetByDocumentId(Guid documentId);
        DocumentCategory Get(Guid id);
        List<string> GetSdeQueries(Guid categoryId);
    }
}
