/*
 * Declares a cache contract for typed cached records and for business data keyed by business
 * object name. Typed lookups come in id, name, group and whole-set overloads, and each one
 * requires T to derive from CachedInstance, implement ICacheData and have a parameterless
 * constructor. Business data edits sit beside Commit and Rollback. Two properties return further
 * ICacheManager instances, so the same members reach those caches too.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Logging;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface ICacheManager
    {
        string Clear();
        bool Initialize();
        void Add<T>(T dataItem) where T : ICacheData, new();
        /// <summary>
        /// These overloads come in pairs with and without checkInactive, so a caller can set the
        /// inactive rule for a single call; the shorter form passes no such flag.
        /// </summary>
        List<T> RefreshOrRetrieve<T>(List<Guid> ids, bool checkInactive) where T : CachedInstance, ICacheData, new();
        List<T> RefreshOrRetrieve<T>(List<Guid> ids) where T : CachedInstance, ICacheData, new();
        List<T> RefreshOrRetrieve<T>() where T : CachedInstance, ICacheData, new();
        List<T> RefreshOrRetrieve<T>(List<string> names, bool checkInactive) where T : CachedInstance, ICacheData, new();
        List<T> RefreshOrRetrieve<T>(List<string> names) where T : CachedInstance, ICacheData, new();
        T RefreshOrRetrieveById<T>(Guid id) where T : CachedInstance, ICacheData, new();
        void RefreshOrAdd<T>(BusinessData data) where T : CachedInstance, ICacheData, new();
        T RefreshOrRetrieveByName<T>(string name, bool checkInactive) where T : CachedInstance, ICacheData, new();
        T RefreshOrRetrieveByName<T>(string name) where T : CachedInstance, ICacheData, new();
        List<T> RefreshOrRetrieveByGroupId1<T>(Guid groupId) where T : CachedInstance, ICacheData, new();
        List<T> RefreshOrRetrieveByGroupId1<T>(List<Guid> groupIds) where T : CachedInstance, ICacheData, new();
        /// <summary>
        /// RemoveById only needs T to implement ICacheData with a parameterless constructor, unlike
        /// the retrieval members, and it takes the logical name as text alongside the id.
        /// </summary>
        void RemoveById<T>(string logicalName, Guid dataId) where T : ICacheData, new();
        /// <summary>
        /// triggerRefreshService defaults to true, so RefreshById&lt;T&gt;(id) is the same call as
        /// RefreshById&lt;T&gt;(id, true).
        /// </summary>
        T RefreshById<T>(Guid id, bool triggerRefreshService = true) where T : CachedInstance, ICacheData, new();
        void RefreshTransactionalCache(string businessObjectName);
        void AddBusinessData(BusinessData data);
        void UpdateBusinessData(BusinessData data);
        void RemoveBusinessData(string businessObjectName, Guid dataId);
        bool IsBusinessObjectCached(string businessObjectName);
        void Commit();
        void Rollback();
        void RefreshRecord(string businessObjectName, Guid recordId);
        void RemoveRecord(string businessObjectName, Guid recordId);
        void ReloadLocal(string businessObjectName);
        void SyncOperations(List<CacheOperation> cacheOperations);
        bool Ping();
        System.Reflection.Assembly GetAssembly(string assemblyName);
        List<T> Reload<T>() where T : CachedInstance, ICacheData, new();
        List<CacheSize> GetCacheItemsInformation();
        bool LoadInactive { get; set; }
        void Flush();

        /// <summary>
        /// Both properties return ICacheManager, so a caller reaches those caches through these
        /// same members.
        /// </summary>
        ICacheManager GlobalMachineCache { get; }
        ICacheManager MachineCache { get; }
        ILoggingInfo LogInfo { get; set; }
        bool ImportMode { get; set; }

        List<CachedItem> RefreshOrRetrieveCachedItems();
        /// <summary>
        /// The result is nullable, so callers must handle null before they compare dates.
        /// </summary>
        DateTime? GetLastChangedDateTime(string logicalName);
        void SetLastChangedDateTime(string logicalName);
        void Remove(string logicalName);

    }
}
