/*
 * Returns a RecordHierarchyRoot for one record, shaped by a BusinessObjectHierarchyRoot, two
 * flags, a filter and optional excluded relationship ids.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IRecordHierarchyManager
    {
        RecordHierarchyRoot Get(Guid recordId, BusinessObjectHierarchyRoot boHierarchy, bool retrieveData, bool setCheckedFlag, RecordHierarchyFilter filter, List<Guid> excludedRelationships = null);
    }
}
