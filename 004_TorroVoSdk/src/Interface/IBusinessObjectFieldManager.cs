/*
 * Central store of business object fields. It creates and deletes fields and looks them up by id,
 * by business object id or name, or by field name. Results come in raw, JSON or published forms,
 * as lists or as dictionaries keyed by name or Guid. Several lookups exist twice, once through Get
 * and once through GetFromDatabase. Publishing helpers can attach option sets and lookup data, and
 * SyncMetadata applies a tenant message to the field metadata.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Json;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectFieldManager : IMetadataManager
    {
        /// <summary>
        /// internalCall tells the implementation whether the request came from inside the platform;
        /// the same flag appears on Delete below.
        /// </summary>
        Guid Create(BusinessObjectFieldRecord field, bool internalCall);
        void Delete(Guid id, bool cascadeDelete, bool internalCall);
        void DeleteByParentId(Guid parentId);
        /// <summary>
        /// Returns nothing, so any option set it loads can only reach the caller through the field
        /// object passed in.
        /// </summary>
        void LoadOptionSet(PublishedBusinessObjectField field);
        /// <summary>
        /// Try pattern: read field only when the method returns true, because on false the out
        /// value carries no usable field.
        /// </summary>
        bool TryRetrieve(Guid id, out BusinessObjectField field);
        BusinessObjectField GetById(Guid id);
        /// <summary>
        /// Get and GetFromDatabase each accept either a Guid or a business object name, so pick the
        /// overload that matches the key you hold.
        /// </summary>
        BusinessObjectField Get(Guid businessObjectId, string fieldName);
        BusinessObjectField Get(string businessObjectName, string fieldName);
        BusinessObjectField GetFromDatabase(string businessObjectName, string fieldName);
        BusinessObjectField GetFromDatabase(Guid businessObjectId, string fieldName);
        /// <summary>
        /// A separate lookup used when building indexes, taking the same business object id and
        /// field name as GetFromDatabase.
        /// </summary>
        BusinessObjectField GetFromDatabaseForIndex(Guid businessObjectId, string fieldName);
        List<BusinessObjectField> GetByParentId(Guid businessObjectId);
        List<BusinessObjectField> GetByParentName(string businessObjectName);
        NameValueDictionary<BusinessObjectField> GetByNameDictionary(Guid businessObjectId);
        /// <summary>
        /// Returns the field interface used by data queries rather than the concrete field type,
        /// keyed by name and available by business object name or id.
        /// </summary>
        NameValueDictionary<IDataQueryBusinessObjectField> GetByNameJsonDictionary(string businessObjectName);
        NameValueDictionary<IDataQueryBusinessObjectField> GetByNameJsonDictionary(Guid businessObjectId);

        /// <summary>
        /// The published field is offered keyed by Guid here and by name below, so callers can
        /// choose the key that matches their input.
        /// </summary>
        GuidValueDictionary<PublishedBusinessObjectField> GetPublishedByIdDictionary(Guid businessObjectId);
        NameValueDictionary<PublishedBusinessObjectField> GetPublishedByNameDictionary(Guid businessObjectId);
        NameValueDictionary<PublishedBusinessObjectField> GetPublishedByNameDictionary(string businessObjectName);
        /// <summary>
        /// Option sets are left out unless includeOptionSets is passed as true, because the default
        /// value is false.
        /// </summary>
        List<PublishedBusinessObjectField> GetPublishedList(Guid businessObjectId, bool includeOptionSets = false);
        GuidValueDictionary<BusinessObjectField> GetByIdDictionary(Guid businessObjectId);
        BusinessObjectFieldJson GetByName(string businessObjectName, string fieldName);
        BusinessObjectFieldJson GetByName(Guid businessObjectId, string fieldName);
        PublishedBusinessObjectField GetPublished(Guid id);
        PublishedBusinessObjectField GetPublished(string businessObjectName, string fieldName, bool includeOptionSets = false);
        void SetDefaultLookupDisplayValue(BusinessObjectFieldRecord field);
        /// <summary>
        /// viewId defaults to null, so a call without it retrieves lookup values without naming a
        /// view.
        /// </summary>
        List<PublishedOptionSetValue> RetrieveLookupData(BusinessObjectField field, Guid? viewId = null);

        /// <summary>
        /// Batch lookup: results are keyed by field Guid, so absent ids simply have no entry to
        /// read.
        /// </summary>
        Dictionary<Guid, BusinessObjectField> Get(List<Guid> ids);

        string GetLabel(BusinessObjectField field);
        string GetRegularExpressionMessage(BusinessObjectField field);
        List<BusinessObjectField> GetForDataImport(Guid businessObjectId);
        Dictionary<Guid, string> GetJson();
        string GetJson(Guid businessObjectId);
        /// <summary>
        /// JSON-form list with the same two keys as GetByNameJsonDictionary, returned as a list
        /// instead of a name-keyed dictionary.
        /// </summary>
        List<IDataQueryBusinessObjectField> GetJsonList(string businessObjectName);
        List<IDataQueryBusinessObjectField> GetJsonList(Guid businessObjectId);
        List<PublishedBusinessObjectField> GetForBulkEdit(Guid businessObjectId);
        void SyncMetadata(ITenantMessage tenantMessage);
        string GetPrimaryEmailFieldName(string businessObjectName);
        string GetBillingEmailFieldName(string businessObjectName);
        /// <summary>
        /// Takes no business object argument, so the result is not narrowed to one object by the
        /// caller.
        /// </summary>
        List<BusinessObjectField> GetIdentityFields();
    }
}
