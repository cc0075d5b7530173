/*
 * Serializable contracts for editing a security profile. SecurityProfileMetadata carries the
 * profile's name, module and relationship ids, and the display labels for the view, create, edit,
 * delete and share actions. It also holds a grouped list of task privileges, a list of
 * per-business-object data privileges, and option set value lists for team-based,
 * business-unit-based, non-owner-based privileges and business modules. None of the lists are
 * created in these classes, so each is null until assigned.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class SecurityProfileMetadata
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Guid? ModuleId { get; set; }

        [DataMember]
        public List<TaskPrivilegeGroup> TaskPrivileges { get; set; }

        [DataMember]
        public List<DataPrivilege> DataPrivileges { get; set; }

        [DataMember]
        public Guid? UserProfileRelationshipId { get; set; }

        [DataMember]
        public Guid? TeamProfileRelationshipId { get; set; }

        [DataMember]
        public Guid? PersonaRelationshipId { get; set; }

        /// <summary>
        /// One label for each of the five privilege actions that DataPrivilege stores as ViewId
        /// through ShareId.
        /// </summary>
        [DataMember]
        public string ViewLabel { get; set; }

        [DataMember]
        public string CreateLabel { get; set; }

        [DataMember]
        public string EditLabel { get; set; }
        
        [DataMember]
        public string DeleteLabel { get; set; }

        [DataMember]
        public string ShareLabel { get; set; }

        [DataMember]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// The element type comes from Portal.Shared.Persistence.Entities rather than this
        /// namespace.
        /// </summary>
        [DataMember]
        public List<Portal.Shared.Persistence.Entities.PublishedOptionSetValue> TeamBasedPrivileges { get; set; }

        [DataMember]
        public List<Portal.Shared.Persistence.Entities.PublishedOptionSetValue> BusinessUnitBasedPrivileges { get; set; }

        [DataMember]
        public List<Portal.Shared.Persistence.Entities.PublishedOptionSetValue> NonOwnerBasedPrivileges { get; set; }

        [DataMember]
        public List<Portal.Shared.Persistence.Entities.PublishedOptionSetValue> BusinessModules { get; set; }

        [DataMember]
        public bool ShowBusinessModule { get; set; }



    }

    /// <summary>
    /// Privilege settings for one business object. For each of view, create, edit, delete and share
    /// there is an int id and a display name.
    /// </summary>
    [DataContract]
    public class DataPrivilege
    {
        [DataMember]
        public Guid BusinessObjectId { get; set; }

        [DataMember]
        public string DataId { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Ownership is the serialized int form. OwnershipType is ignored by the serializer, and
        /// nothing here keeps the two in step.
        /// </summary>
        [DataMember]
        public int Ownership { get; set; }

        [IgnoreDataMember]
        public OwnershipType OwnershipType { get; set; }

        [DataMember]
        public bool SharingEnabled { get; set; }

        [DataMember]
        public int ViewId { get; set; }

        [DataMember]
        public int CreateId { get; set; }

        [DataMember]
        public int EditId { get; set; }

        [DataMember]
        public int DeleteId { get; set; }

        [DataMember]
        public int ShareId { get; set; }

        [DataMember]
        public string ViewIdName { get; set; }

        [DataMember]
        public string CreateIdName { get; set; }

        [DataMember]
        public string EditIdName { get; set; }

        [DataMember]
        public string DeleteIdName { get; set; }

        [DataMember]
        public string ShareIdName { get; set; }
    }

    /// <summary>
    /// A named group of task privileges. Each privilege carries a Checked flag for whether it is
    /// granted.
    /// </summary>
    [DataContract]
    public class TaskPrivilegeGroup
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<TaskPrivilege> Collection { get; set; }

    }

    [DataContract]
    public class TaskPrivilege
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string DataId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool Checked { get; set; }
    }
}
