/*
 * Declares lookups of entities and form entity fields related to documents or document categories.
 * These include option items for a placeholder's condition data type, and single fields found by
 * business object field id or by entity and field logical names.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentRelatedEntityManager
    {
        List<DocumentRelatedEntity> GetByCategory(Guid documentCategoryId);
        List<FormEntityField> GetDocumentRelatedEntities(Guid documentId);
        List<OptionGroupServiceItem> GetDocumentRelatedEntitiesForPlaceholder(Guid documentId, ConditionDataType placeholderType);
        FormEntityField GetFormEntityField(Guid businessObjectFieldId);
        FormEntityField GetFormEntityFieldByName(string entityLogicalName, string fieldLogicalName);
        List<FormEntityField> GetFormEntityFieldsByDocumentId(Guid documentId);
    }
}
