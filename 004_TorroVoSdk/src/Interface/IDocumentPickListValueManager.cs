/*
 * Declares lookups of pick list values as a dictionary across pick lists, as a list for one pick
 * list or as a single value, plus JSON output.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentPickListValueManager
    {
        PickListValueDictionary GetDictionaryByPickListIds(List<Guid> pickListIds);
        List<DocumentPickListValue> GetByPickListId(Guid pickListId);
        DocumentPickListValue Get(Guid id);
        string GetJson(Guid picklistId);
        Dictionary<Guid, string> GetJson();
    }
}
