/*
 * Maintains indexes on business objects. It creates and deletes index records, lists them per
 * parent and drops a given index. It can also report whether a field is covered by a system or
 * non-system index, switch indexes off and back on, and apply tenant sync messages.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectIndexManager : IMetadataManager
    {
        /// <summary>
        /// Returns a nullable Guid, so callers must handle a null result instead of assuming an
        /// index id came back.
        /// </summary>
        Guid? Create(BusinessObjectIndexRecord index, bool internalCall);
        void Delete(Guid id, bool internalCall);
        List<BusinessObjectIndex> GetByParentId(Guid parentId);
        void DeleteByBusinessObject(Guid businessObjectId);
        void Drop(BusinessObjectIndex index);
        bool IsSystemIndexedField(Guid businessObjectId, string fieldName);
        bool IsNonSystemIndexedField(Guid businessObjectId, string fieldName);
        void SyncMetadata(ITenantMessage tenantMessage);
        /// <summary>
        /// Pairs with EnableIndexes below; whatever is switched off here stays off until that call
        /// is made.
        /// </summary>
        void DisableIndexes();
        void EnableIndexes();
    }
}
