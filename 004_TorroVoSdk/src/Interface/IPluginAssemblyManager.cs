using System;
using System.Reflection;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Loads plug-in assemblies by internal name and keeps them in an in-memory cache.
    /// </summary>
    public interface IPluginAssemblyManager : IMetadataManager
    {
        /// <summary>
        /// Returns the assembly metadata record, not the loaded Assembly.
        /// </summary>
        PluginAssembly GetById(Guid id);

        /// <summary>
        /// Gets a reference to the assembly with the specified name using the configuration manager. Assemblies are cached in memory for faster access.
        /// </summary>
        /// <param name="assemblyName">This is the plug-in assembly's internal name.</param>
        Assembly GetAssembly(string assemblyName);

        /// <summary>
        /// Clears the assembly cache.
        /// </summary>
        void ClearAssemblyCache();
    }
}
