/*
 * Declares lookups of the columns of a document list field, either as stored column records or as
 * display objects.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentListFieldColumnManager
    {
        List<DocumentListFieldColumn> GetByListField(Guid documentListFieldId);
        List<DocumentListFieldColumnDisplay> GetDisplayByListField(Guid documentListFieldId);
    }
}
