/*
 * Lists the ids of active module groups and switches a group's active state by id.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessModuleGroupManager
    {
        List<Guid> GetActiveIds();
        void Activate(Guid id);
        void Deactivate(Guid id);
    }
}
