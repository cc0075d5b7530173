/*
 * Central store of business objects. It looks objects up by id, name or id batch and converts them
 * to published form. It also supplies views shaped for security, workflow, search, website, data
 * dictionary and option-set features. Publish covers everything at once, while the Publish methods
 * that take an id cover one part of one business object: forms, views, toolbars, fields,
 * relationships, events or filters. Tenant sync messages are applied through SyncMetadata.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.WordAddin;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectManager : IMetadataManager
    {
        /// <summary>
        /// internalCall tells the implementation whether the delete request came from inside the
        /// platform.
        /// </summary>
        void Delete(Guid id, bool internalCall);
        Dictionary<Guid, BusinessObject> Get(List<Guid> ids);
        List<BusinessObject> GetForMigration();
        BusinessObject GetById(Guid id);
        BusinessObject GetByName(string name);
        List<BusinessObject> GetList(List<Guid> ids);
        /// <summary>
        /// The three flags default to true, so a plain call includes singular name, plural name and
        /// description; pass false to leave any of them out.
        /// </summary>
        PublishedBusinessObject GetPublished(string name, bool singlurName = true, bool pluralName = true, bool description = true);
        PublishedBusinessObject GetPublished(Guid id, bool singlurName = true, bool pluralName = true, bool description = true);
        /// <summary>
        /// Returns a plain Guid rather than a nullable one, so an unknown name cannot be signalled
        /// by null here; IsBusinessObjectExist lets a caller check the name first.
        /// </summary>
        Guid GetId(string name);
        List<DataPrivilege> GetForSecurityProfiles();
        List<BusinessObjectForActivity> GetForActivity();
        /// <summary>
        /// Converts an already loaded BusinessObject; unlike GetPublished, every flag must be given
        /// explicitly because none has a default.
        /// </summary>
        PublishedBusinessObject ToPublished(BusinessObject bo, bool singlurName, bool pluralName, bool description);
        bool IsBusinessObjectExist(string name);
        List<BusinessObjectForApiHelp> GetForApiHelp();
        List<MailMergeFieldGroup> GetMailMergeFields(Guid businessObjectId);
        List<BusinessObjectForAdvanceSearch> GetForAdvanceSearch();
        List<BusinessObjectForWorkflow> GetForWorkflow();
        List<BusinessObjectForWebsitePage> GetForWebsite(List<Guid> ids);
        List<PublishedBusinessObject> GetForDataDictionary();
        List<BusinessObjectForDataRestriction> GetForDataRestriction();
        List<BusinessObjectForFieldSecurity> GetForFieldSecurity();
        List<BusinessObjectForOptionSet> GetForOptionSet();
        /// <summary>
        /// GetForRelationship and GetForSplashScreen return the same BusinessObjectForOptionSet
        /// shape as GetForOptionSet, so callers can handle all three lists the same way.
        /// </summary>
        List<BusinessObjectForOptionSet> GetForRelationship();
        List<BusinessObjectForOptionSet> GetForSplashScreen();
        /// <summary>
        /// Takes no business object id, in contrast to the Publish methods below, each of which
        /// publishes one part of a single business object.
        /// </summary>
        void Publish();
        void PublishDataForm(Guid businessObjectId);
        void PublishDataView(Guid businessObjectId);
        void PublishToolbar(Guid businessObjectId);
        void PublishBusinessObjectField(Guid businessObjectId);
        void PublishOneToManyRelationships(Guid businessObjectId);
        void PublishManyToOneRelationships(Guid businessObjectId);
        void PublishIndirectChildRelationships(Guid businessObjectId);
        void PublishIndirectParentRelationships(Guid businessObjectId);
        void PublishBusinessObjectEvents(Guid businessObjectId);
        void PublishAdvancedFilters(Guid businessObjectId);
        List<BusinessObject> GetTeamBasedList();
        void SyncMetadata(ITenantMessage tenantMessage);
        /// <summary>
        /// Returns record-shaped BusinessObjectRecord items, not BusinessObject, for use alongside
        /// SyncMetadata.
        /// </summary>
        List<BusinessObjectRecord> GetForSyncMetadata();
    }
}
