/*
 * Builds a BusinessObjectHierarchyRoot for a business object named by string, narrowed by a
 * hierarchy filter.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Json;
using LorvoVia.Foundation.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectHierarchyManager
    {
        BusinessObjectHierarchyRoot Get(string businessObjectName, BusinessObjectHierarchyFilter filter);
    }
}
