using System;

namespace LorvoVia.Foundation.Interface
{
    /// <summary>
    /// Represents a cache item.
    /// </summary>
    public interface ICacheData
    {
        #region Properties

        /// <summary>
        /// Gets the logical name of the cached item.
        /// </summary>
        string LogicalName { get; }

        /// <summary>
        /// Gets the Data Id of the file.
        /// </summary>
        Guid DataId { get; }

        /// <summary>
        /// Gets the file name (must be unique for a MediaType).
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the Cache Group Id 1.
        /// </summary>
        Guid CacheGroupId1 { get; }

        /// <summary>
        /// Gets value indicating if the Media File is cached by using Name as cache keys.
        /// </summary>
        bool StoreByName { get; }

        /// <summary>
        /// Gets value indicating if the Media File is cached by using GrupId1 as cache keys.
        /// </summary>
        bool StoreByGroupId1 { get; }

        /// <summary>
        /// Gets value indicating if the Media File is cached by using GrupId2 as cache keys.
        /// </summary>
        bool StoreByGroupId2 { get; }

        /// <summary>
        /// Gets the Cache Group Id 2.
        /// </summary>
        Guid CacheGroupId2 { get; }

        /// <summary>
        /// Gets the name of the cache group Id 1 field.
        /// </summary>
        string GroupId1Field { get; }

        /// <summary>
        /// Gets the name of the cache group Id 2 field.
        /// </summary>
        string GroupId2Field { get; }

        /// <summary>
        /// Gets the name of the field which contains the cache name.
        /// </summary>
        string CacheNameField { get; }

        #endregion Properties
    }
}
