/*
 * Extends IMetadataManager with listing privileges and privilege groups; neither call takes a
 * filter.
 */
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IPrivilegeManager : IMetadataManager
    {
        List<Privilege> Get();

        List<PrivilegeGroup> RetrievePrivilegeGroups();
    }
}
