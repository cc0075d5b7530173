/*
 * Manages relationships between business objects. It creates them from a relationship record, its
 * field and its owning object, and deletes them by id, with optional cascade. It returns them by
 * owner or by referenced object, in one-to-many or many-to-one direction, as raw, published or
 * JSON results. It also reports and toggles database constraints, one field at a time or all at
 * once, and applies tenant sync messages.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectRelationshipManager : IMetadataManager
    {
        /// <summary>
        /// Needs the relationship record together with its field and business object, so all three
        /// must be resolved before calling.
        /// </summary>
        Guid Create(BusinessObjectRelationshipRecord relationship, BusinessObjectField field, BusinessObject businessObject);
        void Delete(Guid id, bool cascadeDelete);
        BusinessObjectRelationship GetById(Guid id);
        /// <summary>
        /// GetByBusinessObjectId and GetByReferenceBusinessObjectId take the same Guid type but
        /// look from opposite sides, so choose the one matching the role of the id you hold.
        /// </summary>
        List<BusinessObjectRelationship> GetByBusinessObjectId(Guid businessObjectId);
        List<BusinessObjectRelationship> GetByReferenceBusinessObjectId(Guid businessObjectId);
        MultilookupBusinessObjectResponse RetrieveMultilookupBusinessObjects(string businessObjectName, string fieldName);
        List<ManyToOneField> RetrieveParentFields(Guid businessObjectId);
        /// <summary>
        /// The longer overload adds a nullable relationship id and field id; passing null for
        /// either leaves that value unspecified.
        /// </summary>
        List<ManyToOneField> RetrieveParentFields(Guid businessObjectId, Guid? relationshipId, Guid? fieldId);

        /// <summary>
        /// secure is a required flag on each published list here; the implementing class decides
        /// what true restricts.
        /// </summary>
        List<PublishedBusinessObjectRelationship> GetPublishedList(Guid businessObjectId, bool secure);

        List<BusinessObjectRelationship> GetOneToMany(Guid businessObjectId);

        List<PublishedBusinessObjectRelationship> GetPublishedOneToMany(Guid businessObjectId, bool secure);

        List<PublishedBusinessObjectRelationship> GetPublishedManyToOne(Guid businessObjectId, bool secure);

        /// <summary>
        /// Same many-to-one list, reached by business object name plus field name instead of by
        /// Guid.
        /// </summary>
        List<PublishedBusinessObjectRelationship> GetPublishedManyToOne(string businessObjectName, string fieldName, bool secure);

        List<BusinessObjectRelationship> GetManyToOne(Guid businessObjectId);
        List<BusinessObjectRelationship> GetManyToOne(Guid businessObjectId, Guid fieldId);
        /// <summary>
        /// Takes both the business object and the field, so removal is scoped to relationships tied
        /// to that one field.
        /// </summary>
        void DeleteRelatedBusinessObjectRelationships(Guid businessObjectId, Guid fieldId);
        void DeleteByBusinessObject(Guid businessObjectId);

        PublishedBusinessObjectRelationship GetPublished(Guid id);
        List<BusinessObjectAndParentInfo> GetOneToManyBusinessObjectAndParentInfo(BusinessObjectAndParentInfoRequest request);
        PublishedBusinessObject GetPublishedBusinessObject(Guid relationshipId);
        /// <summary>
        /// Batch lookup keyed by relationship Guid, so ids with no match simply have no entry to
        /// read.
        /// </summary>
        Dictionary<Guid, BusinessObjectRelationship> Get(List<Guid> ids);
        Dictionary<Guid, string> GetOneToManyJson();
        Dictionary<Guid, string> GetManyToOneJson();
        string GetOneToManyJson(Guid businessObjectId);
        string GetManyToOneJson(Guid businessObjectId);

        List<BusinessObjectRelationshipForDataRestriction> GetOneToManyInvolvementTypeRelationships(Guid businessObjectId);
        List<BusinessObjectRelationship> GetOneToManyMultiLookupFields(Guid businessObjectId);

        /// <summary>
        /// Lets a caller check for a database constraint before changing a field; the field-level
        /// toggles below take only the field id.
        /// </summary>
        bool IsUsedInDbConstraint(Guid businessObjectId, Guid fieldId);
        void SyncMetadata(ITenantMessage tenantMessage);
        void EnableDbConstraint(Guid fieldId);
        void DisableDbConstraint(Guid fieldId);
        /// <summary>
        /// DisableConstraints and EnableConstraints work without any id, unlike the field-level
        /// pair above, and constraints disabled here stay off until EnableConstraints is called.
        /// </summary>
        void DisableConstraints();
        void EnableConstraints();
    }
}
