/*
 * Declares lookups of pick list value ids for one or several pick lists, and publishing of pick
 * lists.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentPickListManager
    {
        List<Guid> GetPickListValueIds(List<Guid> ids);
        List<Guid> GetPickListValueIds(Guid id);
        void Publish();
        void PublishPickListValues(Guid pickListId);
    }
}
