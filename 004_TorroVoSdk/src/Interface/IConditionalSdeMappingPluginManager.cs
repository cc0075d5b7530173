/*
 * Declares listing the available plugin types as display entries.
 */
using TorroVo.Sdk.SystemEntities.FormsEngine;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IConditionalSdeMappingPluginManager
    {
        List<PluginTypeDisplay> Get();
    }
}
