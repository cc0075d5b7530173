using System;
using System.Collections.Generic;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Metadata manager for plug-in types; creates instances that implement a given interface.
    /// </summary>
    public interface IPluginTypeManager : IMetadataManager
    {
        PluginType GetById(Guid id);

        /// <summary>
        /// Retrieves object instance from the plugin class.
        /// </summary>
        /// <param name="pluginTypeName">The assembly qualified plugin-in type name.</param>
        /// <param name="interfaceType">The interface type which the plugin class implements.</param>
        object GetInstance(string pluginTypeName, Type interfaceType);

        /// <summary>
        /// Retrieves object instance from the plugin class.
        /// </summary>
        /// <param name="id">The plugin type id.</param>
        /// <param name="interfaceType">The interface type which the plugin class implements.</param>
        object GetInstance(Guid id, Type interfaceType);

        /// <summary>
        /// Retrieves object instance from the plugin class.
        /// </summary>
        /// <param name="assemblyName">This is the plug-in's assembly's internal name.</param>
        /// <param name="pluginType">This is the fully qualified plugin-in type name.</param>
        /// <param name="interfaceType">The interface type which the plugin class implements.</param>
        object GetInstance(string assemblyName, string pluginType, Type interfaceType);

        /// <summary>
        /// Reads the types of one assembly straight from the database.
        /// </summary>
        List<PluginTypeRecord> GetFromDatabase(Guid assemblyId);

        /// <summary>
        /// Lists plug-in types registered for one interface kind.
        /// </summary>
        List<PluginType> GetByType(PluginInterfaceType interfaceType);
    }
}
