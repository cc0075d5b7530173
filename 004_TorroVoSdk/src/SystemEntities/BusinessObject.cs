using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities.Json;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Represents a businuss object
    /// </summary>
    [Serializable]
    [DataContract]
    public class BusinessObject : MetadataBase, ICacheData
    {
        // Constants
        /// <summary>
        /// The database table name
        /// </summary>
        public const string DatabaseTableName = "businessobject";

        /// <summary>
        /// The database primary key (id) field name
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessobjectid";

        private List<DataFormJson> _DataForms;
        private List<DataViewJson> _DataViews;
        private List<ToolbarJson> _Toolbars;
        private List<BusinessObjectFieldJson> _BusinessObjectFields;
        private NameValueDictionary<BusinessObjectFieldJson> _BusinessObjectFieldDictionary;
        private List<Guid> _OneToManyRelationships;
        private List<Guid> _ManyToOneRelationships;
        private List<IndirectRelationshipJson> _IndirectChildRelationships;
        private List<IndirectRelationshipJson> _IndirectParentRelationships;
        private List<BusinessObjectEventJson> _PluginEvents;
        private List<BusinessObjectAdvancedFilterJson> _AdvancedFilters;

        /// <summary>
        /// Returns the fields retrieved for the cache
        /// </summary>
        private string[] GetFields()
        {
            // These are the columns loaded for the cached copy. The list leaves out the createdby,
            // createdon, modifiedby and modifiedon audit columns. A column missing here is never
            // passed to SetValue, so its property stays null on cached instances.
            return new string[]
            {
                DatabasePrimaryKeyName, "advancedfiltersjson", "availableforfls", "availableforpathways", "availableoffline", "businessmoduleid",
                "businessobjectlabel", "businessobjecttype", "canbecustomized", "cantriggertitlechange", "cascaderecordtitle", "copyownerfromparent",
                "copyownertochildren", "dataformsjson", "dataviewsjson", "descriptionid", "disableownerprepopulation", "displayformindrawermode",
                "displayontimeline", "displaywarningifmodificationsexist", "enableadvancedfilter", "enableauditing", "enablemailmerge", "enableresponsibleuser",
                "enablesharing", "enableviewaudit", "encryptdata", "excludefromdatadictionary", "excludefromdatamaps", "excludefromexternalapi",
                "excludefromsar", "excludefromsecurity", "excludefromworkflow", "favouriterecordenabled", "fieldsjson", "helptopiclink",
                "icon", "inactive", "includeinsearchaudit", "indirectchildrelationshipsjson", "indirectparentrelationshipsjson", "internal",
                "isadvancedsearchenabled", "isbulkeditenabled", "isdatarestrictionenabled", "isduplicatedetectionenabled", "iserrormanagementenabled", "isglobalsearchenabled",
                "islegitimaterelationshipenabled", "ismergeenabled", "isreleased", "istrackchangesenabled", "manytoonerelationshipsjson", "name",
                "onetomanyrelationshipsjson", "originatingproductid", "ownershiptypeid", "pintoanotherenabled", "pintoselfenabled", "plugineventsjson",
                "pluralnameid", "primarykeyfieldname", "propercasename", "recentrecordenabled", "singularnameid", "supportsmultipledataforms",
                "systemmanaged", "titlefieldid", "titlefieldname", "titlefieldrequired", "toolbarsjson", "validforexport",
                "validforupdate"
            };
        }

        /// <summary>
        /// Returns all fields including the audit fields
        /// </summary>
        private string[] GetAllFields()
        {
            // This holds the same columns as GetFields plus the four audit columns, and it is used
            // only by the request-driven list query. When a new column is added to the table, it
            // must go into both arrays and into the cases of SetValue.
            return new string[]
            {
                "advancedfiltersjson", "availableforfls", "availableforpathways", "availableoffline", "businessmoduleid", DatabasePrimaryKeyName,
                "businessobjectlabel", "businessobjecttype", "canbecustomized", "cantriggertitlechange", "cascaderecordtitle", "copyownerfromparent",
                "copyownertochildren", "createdby", "createdon", "dataformsjson", "dataviewsjson", "descriptionid",
                "disableownerprepopulation", "displayformindrawermode", "displayontimeline", "displaywarningifmodificationsexist", "enableadvancedfilter", "enableauditing",
                "enablemailmerge", "enableresponsibleuser", "enablesharing", "enableviewaudit", "encryptdata", "excludefromdatadictionary",
                "excludefromdatamaps", "excludefromexternalapi", "excludefromsar", "excludefromsecurity", "excludefromworkflow", "favouriterecordenabled",
                "fieldsjson", "helptopiclink", "icon", "inactive", "includeinsearchaudit", "indirectchildrelationshipsjson",
                "indirectparentrelationshipsjson", "internal", "isadvancedsearchenabled", "isbulkeditenabled", "isdatarestrictionenabled", "isduplicatedetectionenabled",
                "iserrormanagementenabled", "isglobalsearchenabled", "islegitimaterelationshipenabled", "ismergeenabled", "isreleased", "istrackchangesenabled",
                "manytoonerelationshipsjson", "modifiedby", "modifiedon", "name", "onetomanyrelationshipsjson", "originatingproductid",
                "ownershiptypeid", "pintoanotherenabled", "pintoselfenabled", "plugineventsjson", "pluralnameid", "primarykeyfieldname",
                "propercasename", "recentrecordenabled", "singularnameid", "supportsmultipledataforms", "systemmanaged", "titlefieldid",
                "titlefieldname", "titlefieldrequired", "toolbarsjson", "validforexport", "validforupdate"
            };
        }

        /// <summary>
        /// Creates a new business object
        /// </summary>
        public BusinessObject() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Attributes
        /// <summary>
        /// Gets or sets the name of the business object, this is also used to identify the business entity
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets whether to enable Mail Merge
        /// </summary>
        [DataMember]
        public bool? EnableMailMerge { get; set; }
        /// <summary>
        /// Gets or sets whether to enable auditing
        /// </summary>
        [DataMember]
        public bool? EnableAuditing { get; set; }
        /// <summary>
        /// Gets or sets whether to enable View auditing
        /// </summary>
        [DataMember]
        public bool? EnableViewAudit { get; set; }
        /// <summary>
        /// Gets or sets whether to enable sharing
        /// </summary>
        [DataMember]
        public bool? EnableSharing { get; set; }
        /// <summary>
        /// Gets or sets the help topic link, this could be URL or a html reference
        /// </summary>
        [DataMember]
        public string HelpTopicLink { get; set; }
        /// <summary>
        /// Gets or sets whether this is an internal system object
        /// </summary>
        [DataMember]
        public bool? Internal { get; set; }
        /// <summary>
        /// Returns this business object type (e.g. single, multi response etc)
        /// </summary>
        [DataMember]
        public int? BusinessObjectType { get; set; }
        /// <summary>
        /// Gets or sets the singular name localised string id
        /// </summary>
        [DataMember]
        public Guid? SingularNameId { get; set; }
        /// <summary>
        /// Gets or sets the plural name localised string id
        /// </summary>
        [DataMember]
        public Guid? PluralNameId { get; set; }
        /// <summary>
        /// Gets or sets the description localised string id
        /// </summary>
        [DataMember]
        public Guid? DescriptionId { get; set; }
        /// <summary>
        /// Gets or sets the database table primary key field name
        /// </summary>
        [DataMember]
        public string PrimaryKeyFieldName { get; set; }
        /// <summary>
        /// Gets or sets the field name of the field protrary to be used as the title
        /// </summary>
        [DataMember]
        public string TitleFieldName { get; set; }
        /// <summary>
        /// Gets or sets a 'Proper Name' for the item used mainly in the UI
        /// </summary>
        [DataMember]
        public string ProperCaseName { get; set; }
        /// <summary>
        /// Gets or sets whether the title field is required
        /// </summary>
        [DataMember]
        public bool? TitleFieldRequired { get; set; }
        /// <summary>
        /// Gets or sets whether this item is available for FLS
        /// </summary>
        [DataMember]
        public bool? AvailableForFLS { get; set; }
        /// <summary>
        /// Gets or sets whether to enable recent records
        /// </summary>
        [DataMember]
        public bool? RecentRecordEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether to enable favourite records
        /// </summary>
        [DataMember]
        public bool? FavouriteRecordEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether this object valid for bulk updates
        /// </summary>
        [DataMember]
        public bool? ValidForUpdate { get; set; }
        /// <summary>
        /// Gets or sets whether this item can be stored offline
        /// </summary>
        [DataMember]
        public bool? AvailableOffline { get; set; }
        /// <summary>
        /// Gets or sets whether to encrypt data for this item
        /// </summary>
        [DataMember]
        public bool? EncryptData { get; set; }
        /// <summary>
        /// Gets or sets whether to enable track changes
        /// </summary>
        [DataMember]
        public bool? IsTrackChangesEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether to enable advanced search
        /// </summary>
        [DataMember]
        public bool? IsAdvancedSearchEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether to enable global search
        /// </summary>
        [DataMember]
        public bool? IsGlobalSearchEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether to enable data restriction
        /// </summary>
        [DataMember]
        public bool? IsDataRestrictionEnabled { get; set; }
        /// <summary>
        /// Gets or sets the name of the Font Awesome icon to use
        /// </summary>
        [DataMember]
        public string Icon { get; set; }
        /// <summary>
        /// Gets or sets whether to display on the timeline for this item
        /// </summary>
        [DataMember]
        public bool? DisplayOnTimeline { get; set; }
        /// <summary>
        /// Gets or sets whether this item can be customised
        /// </summary>
        [DataMember]
        public bool? CanBeCustomized { get; set; }
        /// <summary>
        /// Gets or sets the Business Module Id
        /// </summary>
        [DataMember]
        public Guid? BusinessModuleId { get; set; }
        /// <summary>
        /// Gets or setss whether to exclude from data maps
        /// </summary>
        [DataMember]
        public bool? ExcludeFromDataMaps { get; set; }
        /// <summary>
        /// Gets or sets whether to exclude from data dictionary
        /// </summary>
        [DataMember]
        public bool? ExcludeFromDataDictionary { get; set; }
        /// <summary>
        /// Gets or sets whether to include in search audit
        /// </summary>
        [DataMember]
        public bool? IncludeInSearchAudit { get; set; }
        /// <summary>
        /// Gets or sets whether to exclude from work flow
        /// </summary>
        [DataMember]
        public bool? ExcludeFromWorkflow { get; set; }
        /// <summary>
        /// Gets or sets the setting of who owns the data record
        /// </summary>
        [DataMember]
        public int? OwnershipTypeId { get; set; }
        /// <summary>
        /// Gets or sets whether to exclude from security
        /// </summary>
        [DataMember]
        public bool? ExcludeFromSecurity { get; set; }
        /// <summary>
        /// Gets or sets whether to enable responsible user
        /// </summary>
        [DataMember]
        public bool? EnableResponsibleUser { get; set; }
        /// <summary>
        /// Gets or sets whether this item is valid for export
        /// </summary>
        [DataMember]
        public bool? ValidForExport { get; set; }
        /// <summary>
        /// Gets or sets whether this item has multiple data forms
        /// </summary>
        [DataMember]
        public bool? SupportsMultipleDataForms { get; set; }
        /// <summary>
        /// Gets or sets whether this item can be pinned to itself
        /// </summary>
        [DataMember]
        public bool? PinToSelfEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether tis item can be pinned to another item
        /// </summary>
        [DataMember]
        public bool? PinToAnotherEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether to enable legitimate relationship
        /// </summary>
        [DataMember]
        public bool? IsLegitimateRelationshipEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether to exclude from SAR
        /// </summary>
        [DataMember]
        public bool? ExcludeFromSAR { get; set; }
        /// <summary>
        /// Gets or sets whether error management is enabled for this item
        /// </summary>
        [DataMember]
        public bool? IsErrorManagementEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether this item is a system managed
        /// </summary>
        [DataMember]
        public bool? SystemManaged { get; set; }
        /// <summary>
        /// Gets or sets whether bulk edit is enabled for this object
        /// </summary>
        [DataMember]
        public bool? IsBulkEditEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether to enable merge
        /// </summary>
        [DataMember]
        public bool? IsMergeEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether to cascade record title
        /// </summary>
        [DataMember]
        public bool? CascadeRecordTitle { get; set; }
        /// <summary>
        /// Gets or sets whether this item is released
        /// </summary>
        [DataMember]
        public bool? IsReleased { get; set; }
        /// <summary>
        /// Gets or sets whether this item can trigger title change
        /// </summary>
        [DataMember]
        public bool? CanTriggerTitleChange { get; set; }
        /// <summary>
        /// Gets or sets whether this item is inactive
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }
        /// <summary>
        /// The title field id
        /// </summary>
        [DataMember]
        public Guid? TitleFieldId { get; set; }

        /// <summary>
        /// Gets or sets the DataFormJson as string
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [System.Xml.Serialization.XmlIgnore]
        public string DataFormsJson { get; set; }
        /// <summary>
        /// Gets or sets the DataViewJson as string
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [System.Xml.Serialization.XmlIgnore]
        public string DataViewsJson { get; set; }
        /// <summary>
        /// Gets or sets the FieldJson as string
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [System.Xml.Serialization.XmlIgnore]
        public string FieldsJson { get; set; }
        /// <summary>
        /// Gets or sets the ToolbarJson as string
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [System.Xml.Serialization.XmlIgnore]
        public string ToolbarsJson { get; set; }
        /// <summary>
        /// Gets or sets the OneToManyRelationshipJson as string
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [System.Xml.Serialization.XmlIgnore]
        public string OneToManyRelationshipsJson { get; set; }
        /// <summary>
        /// Gets or sets the ManyToOneRelationshipJson as string
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [System.Xml.Serialization.XmlIgnore]
        public string ManyToOneRelationshipsJson { get; set; }
        /// <summary>
        /// Gets or sets the IndirectChildRelationship as a string
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [System.Xml.Serialization.XmlIgnore]
        public string IndirectChildRelationshipsJson { get; set; }
        /// <summary>
        /// Gets or sets the IndirectParentRelationship as a string
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [System.Xml.Serialization.XmlIgnore]
        public string IndirectParentRelationshipsJson { get; set; }
        /// <summary>
        /// Gets or sets the PluginEvents as a string
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [System.Xml.Serialization.XmlIgnore]
        public string PluginEventsJson { get; set; }
        /// <summary>
        /// Gets or sets whether to exclude form external api
        /// </summary>
        [DataMember]
        public bool? ExcludeFromExternalApi { get; set; }
        /// <summary>
        /// Gets or sets whether to display warning message if form fields modified
        /// </summary>
        [DataMember]
        public bool? DisplayWarningIfModificationsExist { get; set; }
        /// <summary>
        /// Gets or sets whether to enable the advanced filter
        /// </summary>
        [DataMember]
        public bool? EnableAdvancedFilter { get; set; }
        /// <summary>
        /// Gets or sets whether this item can be used in pathways
        /// </summary>
        [DataMember]
        public bool? AvailableForPathways { get; set; }
        /// <summary>
        /// Gets or sets the Advanced Filter Json
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [System.Xml.Serialization.XmlIgnore]
        public string AdvancedFiltersJson { get; set; }
        /// <summary>
        /// Gets or sets the business object label
        /// </summary>
        [DataMember]
        public string BusinessObjectLabel { get; set; }
        /// <summary>
        /// Gets or sets the prepopulation
        /// </summary>
        [DataMember]
        public bool? DisableOwnerPrePopulation { get; set; }
        /// <summary>
        /// Gets or sets the copy from parent setting
        /// </summary>
        [DataMember]
        public bool? CopyOwnerFromParent { get; set; }
        /// <summary>
        /// Gets or sets the copy to child setting
        /// </summary>
        [DataMember]
        public bool? CopyOwnerToChildren { get; set; }
        /// <summary>
        /// Gets or sets whether duplicate detection is enabled
        /// </summary>
        [DataMember]
        public bool? IsDuplicateDetectionEnabled { get; set; }
        /// <summary>
        /// Gets or sets whether form should be displayed in a drawer mode
        /// </summary>
        [DataMember]
        public bool? DisplayFormInDrawerMode { get; set; }
        #endregion

        #region Property Serializations
        /// <summary>
        /// Determines if EnableMailMerge has value to be serialized
        /// </summary>
        /// <returns>Returns true if EnableMailMerge has value to be serialized</returns>
        public bool ShouldSerializeEnableMailMerge()
        {
            // Newtonsoft.Json calls the ShouldSerialize methods by naming convention, so a null
            // value is left out of the JSON entirely instead of being written as null. The methods
            // below follow the same rule, one per nullable property.
            return EnableMailMerge.HasValue;
        }

        /// <summary>
        /// Determines if EnableAuditing has value to be serialized
        /// </summary>
        /// <returns>Returns true if EnableAuditing has value to be serialized</returns>
        public bool ShouldSerializeEnableAuditing()
        {
            return EnableAuditing.HasValue;
        }

        /// <summary>
        /// Determines if EnableViewAudit has value to be serialized
        /// </summary>
        /// <returns>Returns true if EnableViewAudit has value to be serialized</returns>
        public bool ShouldSerializeEnableViewAudit()
        {
            return EnableViewAudit.HasValue;
        }

        /// <summary>
        /// Determines if EnableSharing has value to be serialized
        /// </summary>
        /// <returns>Returns true if EnableSharing has value to be serialized</returns>
        public bool ShouldSerializeEnableSharing()
        {
            return EnableSharing.HasValue;
        }

        /// <summary>
        /// Determines if Internal has value to be serialized
        /// </summary>
        /// <returns>Returns true if Internal has value to be serialized</returns>
        public bool ShouldSerializeInternal()
        {
            return Internal.HasValue;
        }

        /// <summary>
        /// Determines if ObjectType has value to be serialized
        /// </summary>
        /// <returns>Returns true if BusinessObjectType has value to be serialized</returns>
        public bool ShouldSerializeBusinessObjectType()
        {
            return BusinessObjectType.HasValue;
        }

        /// <summary>
        /// Determines if SingularNameId has value to be serialized
        /// </summary>
        /// <returns>Returns true if SingularNameId has value to be serialized</returns>
        public bool ShouldSerializeSingularNameId()
        {
            return SingularNameId.HasValue;
        }

        /// <summary>
        /// Determines if PluralNameId has value to be serialized
        /// </summary>
        /// <returns>Returns true if PluralNameId has value to be serialized</returns>
        public bool ShouldSerializePluralNameId()
        {
            return PluralNameId.HasValue;
        }

        /// <summary>
        /// Determines if DescriptionId has value to be serialized
        /// </summary>
        /// <returns>Returns true if DescriptionId has value to be serialized</returns>
        public bool ShouldSerializeDescriptionId()
        {
            return DescriptionId.HasValue;
        }

        /// <summary>
        /// Determines if TitleFieldRequired has value to be serialized
        /// </summary>
        /// <returns>Returns true if TitleFieldRequired has value to be serialized</returns>
        public bool ShouldSerializeTitleFieldRequired()
        {
            return TitleFieldRequired.HasValue;
        }

        /// <summary>
        /// Determines if AvailableForFLS has value to be serialized
        /// </summary>
        /// <returns>Returns true if AvailableForFLS has value to be serialized</returns>
        public bool ShouldSerializeAvailableForFLS()
        {
            return AvailableForFLS.HasValue;
        }

        /// <summary>
        /// Determines if RecentRecordEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if RecentRecordEnabled has value to be serialized</returns>
        public bool ShouldSerializeRecentRecordEnabled()
        {
            return RecentRecordEnabled.HasValue;
        }

        /// <summary>
        /// Determines if FavouriteRecordEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if FavouriteRecordEnabled has value to be serialized</returns>
        public bool ShouldSerializeFavouriteRecordEnabled()
        {
            return FavouriteRecordEnabled.HasValue;
        }

        /// <summary>
        /// Determines if ValidForUpdate has value to be serialized
        /// </summary>
        /// <returns>Returns true if ValidForUpdate has value to be serialized</returns>
        public bool ShouldSerializeValidForUpdate()
        {
            return ValidForUpdate.HasValue;
        }

        /// <summary>
        /// Determines if AvailableOffline has value to be serialized
        /// </summary>
        /// <returns>Returns true if AvailableOffline has value to be serialized</returns>
        public bool ShouldSerializeAvailableOffline()
        {
            return AvailableOffline.HasValue;
        }

        /// <summary>
        /// Determines if EncryptData has value to be serialized
        /// </summary>
        /// <returns>Returns true if EncryptData has value to be serialized</returns>
        public bool ShouldSerializeEncryptData()
        {
            return EncryptData.HasValue;
        }

        /// <summary>
        /// Determines if IsTrackChangesEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if IsTrackChangesEnabled has value to be serialized</returns>
        public bool ShouldSerializeIsTrackChangesEnabled()
        {
            return IsTrackChangesEnabled.HasValue;
        }

        /// <summary>
        /// Determines if IsAdvancedSearchEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if IsAdvancedSearchEnabled has value to be serialized</returns>
        public bool ShouldSerializeIsAdvancedSearchEnabled()
        {
            return IsAdvancedSearchEnabled.HasValue;
        }

        /// <summary>
        /// Determines if IsGlobalSearchEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if IsGlobalSearchEnabled has value to be serialized</returns>
        public bool ShouldSerializeIsGlobalSearchEnabled()
        {
            return IsGlobalSearchEnabled.HasValue;
        }

        /// <summary>
        /// Determines if IsDataRestrictionEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if IsDataRestrictionEnabled has value to be serialized</returns>
        public bool ShouldSerializeIsDataRestrictionEnabled()
        {
            return IsDataRestrictionEnabled.HasValue;
        }

        /// <summary>
        /// Determines if DisplayOnTimeline has value to be serialized
        /// </summary>
        /// <returns>Returns true if DisplayOnTimeline has value to be serialized</returns>
        public bool ShouldSerializeDisplayOnTimeline()
        {
            return DisplayOnTimeline.HasValue;
        }

        /// <summary>
        /// Determines if CanBeCustomized has value to be serialized
        /// </summary>
        /// <returns>Returns true if CanBeCustomized has value to be serialized</returns>
        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }

        /// <summary>
        /// Determines if BusinessModuleId has value to be serialized
        /// </summary>
        /// <returns>Returns true if BusinessModuleId has value to be serialized</returns>
        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }

        /// <summary>
        /// Determines if ExcludeFromDataMaps has value to be serialized
        /// </summary>
        /// <returns>Returns true if ExcludeFromDataMaps has value to be serialized</returns>
        public bool ShouldSerializeExcludeFromDataMaps()
        {
            return ExcludeFromDataMaps.HasValue;
        }

        /// <summary>
        /// Determines if ExcludeFromDataDictionary has value to be serialized
        /// </summary>
        /// <returns>Returns true if ExcludeFromDataDictionary has value to be serialized</returns>
        public bool ShouldSerializeExcludeFromDataDictionary()
        {
            return ExcludeFromDataDictionary.HasValue;
        }

        /// <summary>
        /// Determines if IncludeInSearchAudit has value to be serialized
        /// </summary>
        /// <returns>Returns true if IncludeInSearchAudit has value to be serialized</returns>
        public bool ShouldSerializeIncludeInSearchAudit()
        {
            return IncludeInSearchAudit.HasValue;
        }

        /// <summary>
        /// Determines if ExcludeFromWorkflow has value to be serialized
        /// </summary>
        /// <returns>Returns true if ExcludeFromWorkflow has value to be serialized</returns>
        public bool ShouldSerializeExcludeFromWorkflow()
        {
            return ExcludeFromWorkflow.HasValue;
        }

        /// <summary>
        /// Determines if OwnershipTypeId has value to be serialized
        /// </summary>
        /// <returns>Returns true if OwnershipTypeId has value to be serialized</returns>
        public bool ShouldSerializeOwnershipTypeId()
        {
            return OwnershipTypeId.HasValue;
        }

        /// <summary>
        /// Determines if ExcludeFromSecurity has value to be serialized
        /// </summary>
        /// <returns>Returns true if ExcludeFromSecurity has value to be serialized</returns>
        public bool ShouldSerializeExcludeFromSecurity()
        {
            return ExcludeFromSecurity.HasValue;
        }

        /// <summary>
        /// Determines if EnableResponsibleUser has value to be serialized
        /// </summary>
        /// <returns>Returns true if EnableResponsibleUser has value to be serialized</returns>
        public bool ShouldSerializeEnableResponsibleUser()
        {
            return EnableResponsibleUser.HasValue;
        }

        /// <summary>
        /// Determines if ValidForExport has value to be serialized
        /// </summary>
        /// <returns>Returns true if ValidForExport has value to be serialized</returns>
        public bool ShouldSerializeValidForExport()
        {
            return ValidForExport.HasValue;
        }

        /// <summary>
        /// Determines if SupportsMultipleDataForms has value to be serialized
        /// </summary>
        /// <returns>Returns true if SupportsMultipleDataForms has value to be serialized</returns>
        public bool ShouldSerializeSupportsMultipleDataForms()
        {
            return SupportsMultipleDataForms.HasValue;
        }

        /// <summary>
        /// Determines if PinToSelfEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if PinToSelfEnabled has value to be serialized</returns>
        public bool ShouldSerializePinToSelfEnabled()
        {
            return PinToSelfEnabled.HasValue;
        }

        /// <summary>
        /// Determines if PinToAnotherEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if PinToAnotherEnabled has value to be serialized</returns>
        public bool ShouldSerializePinToAnotherEnabled()
        {
            return PinToAnotherEnabled.HasValue;
        }

        /// <summary>
        /// Determines if IsLegitimateRelationshipEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if IsLegitimateRelationshipEnabled has value to be serialized</returns>
        public bool ShouldSerializeIsLegitimateRelationshipEnabled()
        {
            return IsLegitimateRelationshipEnabled.HasValue;
        }

        /// <summary>
        /// Determines if ExcludeFromSAR has value to be serialized
        /// </summary>
        /// <returns>Returns true if ExcludeFromSAR has value to be serialized</returns>
        public bool ShouldSerializeExcludeFromSAR()
        {
            return ExcludeFromSAR.HasValue;
        }

        /// <summary>
        /// Determines if IsErrorManagementEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if IsErrorManagementEnabled has value to be serialized</returns>
        public bool ShouldSerializeIsErrorManagementEnabled()
        {
            return IsErrorManagementEnabled.HasValue;
        }

        /// <summary>
        /// Determines if SystemManaged has value to serialize
        /// </summary>
        /// <returns>Returns true if SystemManaged has value to serialize</returns>
        public bool ShouldSerializeSystemManaged()
        {
            return SystemManaged.HasValue;
        }

        /// <summary>
        /// Determines if IsBulkEditEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if IsBulkEditEnabled has value to be serialized</returns>
        public bool ShouldSerializeIsBulkEditEnabled()
        {
            return IsBulkEditEnabled.HasValue;
        }

        /// <summary>
        /// Determines if IsMergeEnabled has value to be serialized
        /// </summary>
        /// <returns>Returns true if IsMergeEnabled has value to be serialized</returns>
        public bool ShouldSerializeIsMergeEnabled()
        {
            return IsMergeEnabled.HasValue;
        }

        /// <summary>
        /// Determines if CascadeRecordTitle has value to be serialized
        /// </summary>
        /// <returns>Returns true if CascadeRecordTitle has value to be serialized</returns>
        public bool ShouldSerializeCascadeRecordTitle()
        {
            return CascadeRecordTitle.HasValue;
        }

        /// <summary>
        /// Determines if IsReleased has value to be serialized
        /// </summary>
        /// <returns>Returns true if IsReleased has value to be serialized</returns>
        public bool ShouldSerializeIsReleased()
        {
            return IsReleased.HasValue;
        }

        /// <summary>
        /// Determines if CanTriggerTitleChange has value to be serialized
        /// </summary>
        /// <returns>Returns true if CanTriggerTitleChange has value to be serialized</returns>
        public bool ShouldSerializeCanTriggerTitleChange()
        {
            return CanTriggerTitleChange.HasValue;
        }

        /// <summary>
        /// Determines if Inactive has value to be serialized
        /// </summary>
        /// <returns>Returns true if Inactive has value to be serialized</returns>
        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        /// <summary>
        /// Determines if TitleFieldId has value to be serialized
        /// </summary>
        /// <returns>Returns true if TitleFieldId has value to be serialized</returns>
        public bool ShouldSerializeTitleFieldId()
        {
            return TitleFieldId.HasValue;
        }

        /// <summary>
        /// Determines if ExcludeFromExternalApi should be serialized
        /// </summary>
        /// <returns>Returns true if ExcludeFromExternalApi should be serialized</returns>
        public bool ShouldSerializeExcludeFromExternalApi()
        {
            return ExcludeFromExternalApi.HasValue;
        }

        /// <summary>
        /// Determines if DisplayWarningIfModificationsExist
        /// </summary>
        /// <returns>Returns true if DisplayWarningIfModificationsExist should be serialized</returns>
        public bool ShouldSerializeDisplayWarningIfModificationsExist()
        {
            return DisplayWarningIfModificationsExist.HasValue;
        }

        /// <summary>
        /// Determines if EnableAdvancedFilter
        /// </summary>
        /// <returns>Returns true if EnableAdvancedFilter should be returned</returns>
        public bool ShouldSerializeEnableAdvancedFilter()
        {
            return EnableAdvancedFilter.HasValue;
        }

        /// <summary>
        /// Determines if AvailableForPathways should be serialized
        /// </summary>
        /// <returns>Returns true if AvailableForPathways should be serialized</returns>
        public bool ShouldSerializeAvailableForPathways()
        {
            return AvailableForPathways.HasValue;
        }

        /// <summary>
        /// Determines if ShouldSerializeDisableOwnerPrePopulation should be serialized
        /// </summary>
        /// <returns>Returns true if ShouldSerializeDisableOwnerPrePopulation has value to be serialized</returns>
        public bool ShouldSerializeDisableOwnerPrePopulation()
        {
            return DisableOwnerPrePopulation.HasValue;
        }

        /// <summary>
        /// Determines if ShouldSerializeCopyOwnerFromParent should be serialized
        /// </summary>
        /// <returns>Returns true if ShouldSerializeCopyOwnerFromParent is to be serialized</returns>
        public bool ShouldSerializeCopyOwnerFromParent()
        {
            return CopyOwnerFromParent.HasValue;
        }

        /// <summary>
        /// Determines if ShouldSerializeCopyOwnerToChildren was should be serialized
        /// </summary>
        public bool ShouldSerializeCopyOwnerToChildren()
        {
            return CopyOwnerToChildren.HasValue;
        }

        /// <summary>
        /// Determines if ShouldSerializeIsDuplicateDetectionEnabled was should be serialized
        /// </summary>
        public bool ShouldSerializeIsDuplicateDetectionEnabled()
        {
            return IsDuplicateDetectionEnabled.HasValue;
        }

        /// <summary>
        /// Determines if ShouldSerializeDisplayFormInDrawerMode was should be serialized
        /// </summary>
        public bool ShouldSerializeDisplayFormInDrawerMode()
        {
            return DisplayFormInDrawerMode.HasValue;
        }

        #endregion

        /// <summary>
        ///  Sets the value of the given field
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value is skipped, so the property keeps whatever it held before rather than
            // being cleared. The property's own default of null covers a database null only on a
            // fresh instance.
            if (value != null)
            {
                // Field names are matched case-insensitively. A name with no matching case is
                // ignored without error, so a column loaded without a case here is dropped.
                switch (field.ToLower())
                {
                    case "name":
                        this.Name = (string)value;
                        break;
                    case "enablemailmerge":
                        // These are direct casts, so the boxed value must already be a bool. Any
                        // other boxed type, such as an int from the database, throws
                        // InvalidCastException.
                        this.EnableMailMerge = (bool?)value;
                        break;
                    case "enableauditing":
                        this.EnableAuditing = (bool?)value;
                        break;
                    case "enableviewaudit":
                        this.EnableViewAudit = (bool?)value;
                        break;
                    case "enablesharing":
                        this.EnableSharing = (bool?)value;
                        break;
                    case "helptopiclink":
                        this.HelpTopicLink = (string)value;
                        break;
                    case "internal":
                        this.Internal = (bool?)value;
                        break;
                    case "businessobjecttype":
                        // The boxed value must be an int. A boxed short or long throws here
                        // instead of being converted.
                        this.BusinessObjectType = (int?)value;
                        break;
                    case "singularnameid":
                        // Guid columns go through ToGuid rather than a direct cast.
                        this.SingularNameId = ToGuid(value);
                        break;
                    case "pluralnameid":
                        this.PluralNameId = ToGuid(value);
                        break;
                    case "descriptionid":
                        this.DescriptionId = ToGuid(value);
                        break;
                    case "primarykeyfieldname":
                        this.PrimaryKeyFieldName = (string)value;
                        break;
                    case "titlefieldname":
                        this.TitleFieldName = (string)value;
                        break;
                    case "propercasename":
                        this.ProperCaseName = (string)value;
                        break;
                    case "titlefieldrequired":
                        this.TitleFieldRequired = (bool?)value;
                        break;
                    case "availableforfls":
                        this.AvailableForFLS = (bool?)value;
                        break;
                    case "recentrecordenabled":
                        this.RecentRecordEnabled = (bool?)value;
                        break;
                    case "favouriterecordenabled":
                        this.FavouriteRecordEnabled = (bool?)value;
                        break;
                    case "validforupdate":
                        this.ValidForUpdate = (bool?)value;
                        break;
                    case "availableoffline":
                        this.AvailableOffline = (bool?)value;
                        break;
                    case "encryptdata":
                        this.EncryptData = (bool?)value;
                        break;
                    case "istrackchangesenabled":
                        this.IsTrackChangesEnabled = (bool?)value;
                        break;
                    case "isadvancedsearchenabled":
                        this.IsAdvancedSearchEnabled = (bool?)value;
                        break;
                    case "isglobalsearchenabled":
                        this.IsGlobalSearchEnabled = (bool?)value;
                        break;
                    case "isdatarestrictionenabled":
                        this.IsDataRestrictionEnabled = (bool?)value;
                        break;
                    case "icon":
                        this.Icon = (string)value;
                        break;
                    case "displayontimeline":
                        this.DisplayOnTimeline = (bool?)value;
                        break;
                    case "canbecustomized":
                        this.CanBeCustomized = (bool?)value;
                        break;
                    case "originatingproductid":
                        this.OriginatingProductId = ToGuid(value);
                        break;
                    case "businessmoduleid":
                        this.BusinessModuleId = ToGuid(value);
                        break;
                    case "excludefromdatamaps":
                        this.ExcludeFromDataMaps = (bool?)value;
                        break;
                    case "excludefromdatadictionary":
                        this.ExcludeFromDataDictionary = (bool?)value;
                        break;
                    case "includeinsearchaudit":
                        this.IncludeInSearchAudit = (bool?)value;
                        break;
                    case "excludefromworkflow":
                        this.ExcludeFromWorkflow = (bool?)value;
                        break;
                    case "ownershiptypeid":
                        this.OwnershipTypeId = (int?)value;
                        break;
                    case "excludefromsecurity":
                        this.ExcludeFromSecurity = (bool?)value;
                        break;
                    case "enableresponsibleuser":
                        this.EnableResponsibleUser = (bool?)value;
                        break;
                    case "validforexport":
                        this.ValidForExport = (bool?)value;
                        break;
                    case "supportsmultipledataforms":
                        this.SupportsMultipleDataForms = (bool?)value;
                        break;
                    case "pintoselfenabled":
                        this.PinToSelfEnabled = (bool?)value;
                        break;
                    case "pintoanotherenabled":
                        this.PinToAnotherEnabled = (bool?)value;
                        break;
                    case "islegitimaterelationshipenabled":
                        this.IsLegitimateRelationshipEnabled = (bool?)value;
                        break;
                    case "excludefromsar":
                        this.ExcludeFromSAR = (bool?)value;
                        break;
                    case "iserrormanagementenabled":
                        this.IsErrorManagementEnabled = (bool?)value;
                        break;
                    case "systemmanaged":
                        this.SystemManaged = (bool?)value;
                        break;
                    case "isbulkeditenabled":
                        this.IsBulkEditEnabled = (bool?)value;
                        break;
                    case "ismergeenabled":
                        this.IsMergeEnabled = (bool?)value;
                        break;
                    case "cascaderecordtitle":
                        this.CascadeRecordTitle = (bool?)value;
                        break;
                    case "isreleased":
                        this.IsReleased = (bool?)value;
                        break;
                    case "cantriggertitlechange":
                        this.CanTriggerTitleChange = (bool?)value;
                        break;
                    case "inactive":
                        this.Inactive = (bool?)value;
                        break;
                    case "titlefieldid":
                        this.TitleFieldId = ToGuid(value);
                        break;
                    case "dataformsjson":
                        this.DataFormsJson = (string)value;
                        break;
                    case "dataviewsjson":
                        this.DataViewsJson = (string)value;
                        break;
                    case "fieldsjson":
                        this.FieldsJson = (string)value;
                        break;
                    case "toolbarsjson":
                        this.ToolbarsJson = (string)value;
                        break;
                    case "onetomanyrelationshipsjson":
                        this.OneToManyRelationshipsJson = (string)value;
                        break;
                    case "manytoonerelationshipsjson":
                        this.ManyToOneRelationshipsJson = (string)value;
                        break;
                    case "indirectchildrelationshipsjson":
                        this.IndirectChildRelationshipsJson = (string)value;
                        break;
                    case "indirectparentrelationshipsjson":
                        this.IndirectParentRelationshipsJson = (string)value;
                        break;
                    case "plugineventsjson":
                        this.PluginEventsJson = (string)value;
                        break;
                    case "excludefromexternalapi":
                        this.ExcludeFromExternalApi = (bool?)value;
                        break;
                    case "displaywarningifmodificationsexist":
                        this.DisplayWarningIfModificationsExist = (bool?)value;
                        break;
                    case "enableadvancedfilter":
                        this.EnableAdvancedFilter = (bool?)value;
                        break;
                    case "availableforpathways":
                        this.AvailableForPathways = (bool?)value;
                        break;
                    case "advancedfiltersjson":
                        this.AdvancedFiltersJson = (string)value;
                        break;
                    case "businessobjectlabel":
                        this.BusinessObjectLabel = (string)value;
                        break;
                    case "disableownerprepopulation":
                        this.DisableOwnerPrePopulation = (bool?)value;
                        break;
                    case "copyownerfromparent":
                        this.CopyOwnerFromParent = (bool?)value;
                        break;
                    case "copyownertochildren":
                        this.CopyOwnerToChildren = (bool?)value;
                        break;
                    case "isduplicatedetectionenabled":
                        this.IsDuplicateDetectionEnabled = (bool?)value;
                        break;
                    case "displayformindrawermode":
                        this.DisplayFormInDrawerMode = (bool?)value;
                        break;
                    // The primary key sets both DataId and Id to the same value. CacheGroupId1 and
                    // ToBusinessData read DataId, so the two must not be allowed to diverge.
                    case DatabasePrimaryKeyName:
                        // .Value throws if ToGuid yields no value for the key column.
                        base.DataId = ToGuid(value).Value;
                        this.Id = base.DataId;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the id based on the fieldname
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            // Only the Guid lookup columns are answered. Every other name, including the primary
            // key, returns null.
            switch (fieldName.ToLower())
            {
                case "singularnameid":
                    return this.SingularNameId;
                case "pluralnameid":
                    return this.PluralNameId;
                case "descriptionid":
                    return this.DescriptionId;
                case "originatingproductid":
                    return this.OriginatingProductId;
                case "businessmoduleid":
                    return this.BusinessModuleId;
                case "titlefieldid":
                    return this.TitleFieldId;
            }

            return null;
        }

        /// <summary>
        /// Converts the instance of this entity into Business Object Data
        /// </summary>
        /// <typeparam name="T">The type of business object data</typeparam>
        public override T ToBusinessData<T>()
        {
            // The keys written here must match the lowercase column names that SetValue reads, so
            // a record can be round-tripped.
            BusinessObjectRecord record = new BusinessObjectRecord();
            record["name"] = this.Name;
            record["enablemailmerge"] = this.EnableMailMerge;
            record["enableauditing"] = this.EnableAuditing;
            record["enableviewaudit"] = this.EnableViewAudit;
            record["enablesharing"] = this.EnableSharing;
            record["helptopiclink"] = this.HelpTopicLink;
            record["internal"] = this.Internal;
            record["businessobjecttype"] = this.BusinessObjectType;
            record["singularnameid"] = this.SingularNameId;
            record["pluralnameid"] = this.PluralNameId;
            record["descriptionid"] = this.DescriptionId;
            record["primarykeyfieldname"] = this.PrimaryKeyFieldName;
            record["titlefieldname"] = this.TitleFieldName;
            record["propercasename"] = this.ProperCaseName;
            record["titlefieldrequired"] = this.TitleFieldRequired;
            record["availableforfls"] = this.AvailableForFLS;
            record["recentrecordenabled"] = this.RecentRecordEnabled;
            record["favouriterecordenabled"] = this.FavouriteRecordEnabled;
            record["validforupdate"] = this.ValidForUpdate;
            record["availableoffline"] = this.AvailableOffline;
            record["encryptdata"] = this.EncryptData;
            record["istrackchangesenabled"] = this.IsTrackChangesEnabled;
            record["isadvancedsearchenabled"] = this.IsAdvancedSearchEnabled;
            record["isglobalsearchenabled"] = this.IsGlobalSearchEnabled;
            record["isdatarestrictionenabled"] = this.IsDataRestrictionEnabled;
            record["icon"] = this.Icon;
            record["displayontimeline"] = this.DisplayOnTimeline;
            record["canbecustomized"] = this.CanBeCustomized;
            record["originatingproductid"] = this.OriginatingProductId;
            record["businessmoduleid"] = this.BusinessModuleId;
            record["excludefromdatamaps"] = this.ExcludeFromDataMaps;
            record["excludefromdatadictionary"] = this.ExcludeFromDataDictionary;
            record["includeinsearchaudit"] = this.IncludeInSearchAudit;
            record["excludefromworkflow"] = this.ExcludeFromWorkflow;
            record["ownershiptypeid"] = this.OwnershipTypeId;
            record["excludefromsecurity"] = this.ExcludeFromSecurity;
            record["enableresponsibleuser"] = this.EnableResponsibleUser;
            record["validforexport"] = this.ValidForExport;
            record["supportsmultipledataforms"] = this.SupportsMultipleDataForms;
            record["pintoselfenabled"] = this.PinToSelfEnabled;
            record["pintoanotherenabled"] = this.PinToAnotherEnabled;
            record["islegitimaterelationshipenabled"] = this.IsLegitimateRelationshipEnabled;
            record["excludefromsar"] = this.ExcludeFromSAR;
            record["iserrormanagementenabled"] = this.IsErrorManagementEnabled;
            record["systemmanaged"] = SystemManaged;
            record["isbulkeditenabled"] = this.IsBulkEditEnabled;
            record["ismergeenabled"] = this.IsMergeEnabled;
            record["cascaderecordtitle"] = this.CascadeRecordTitle;
            record["isreleased"] = this.IsReleased;
            record["cantriggertitlechange"] = this.CanTriggerTitleChange;
            record["inactive"] = this.Inactive;
            record["titlefieldid"] = this.TitleFieldId;
            record["dataformsjson"] = this.DataFormsJson;
            record["dataviewsjson"] = this.DataViewsJson;
            record["fieldsjson"] = this.FieldsJson;
            record["toolbarsjson"] = this.ToolbarsJson;
            record["onetomanyrelationshipsjson"] = this.OneToManyRelationshipsJson;
            record["manytoonerelationshipsjson"] = this.ManyToOneRelationshipsJson;
            record["indirectchildrelationshipsjson"] = this.IndirectChildRelationshipsJson;
            record["indirectparentrelationshipsjson"] = this.IndirectParentRelationshipsJson;
            record["plugineventsjson"] = this.PluginEventsJson;
            record["excludefromexternalapi"] = this.ExcludeFromExternalApi;
            record["displaywarningifmodificationsexist"] = this.DisplayWarningIfModificationsExist;
            record["enableadvancedfilter"] = this.EnableAdvancedFilter;
            record["availableforpathways"] = this.AvailableForPathways;
            record["advancedfiltersjson"] = this.AdvancedFiltersJson;
            record["businessobjectlabel"] = this.BusinessObjectLabel;
            record["disableownerprepopulation"] = this.DisableOwnerPrePopulation;
            record["copyownerfromparent"] = this.CopyOwnerFromParent;
            record["copyownertochildren"] = this.CopyOwnerToChildren;
            record["isduplicatedetectionenabled"] = this.IsDuplicateDetectionEnabled;
            record["displayformindrawermode"] = this.DisplayFormInDrawerMode;

            // The primary key is written only once an id exists. A new, unsaved instance with
            // DataId equal to Guid.Empty sends no key column.
            if (this.DataId != Guid.Empty)
            {
                record[DatabasePrimaryKeyName] = this.DataId;
            }

            // The "as" cast returns null, rather than throwing, when T is not compatible with
            // BusinessObjectRecord.
            return record as T;
        }

        #region Retrieve

        /// <summary>
        /// Retrieves a data query to get the metadata by id
        /// </summary>
        /// <param name="id">The id of the metadata instance to retrieve</param>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // This uses the cache column set, so audit columns are not loaded.
            DataQuery query = new DataQuery(DatabaseTableName, GetFields());

            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            // The id condition is the only filter, so at most one row is expected.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Retrieves a data query to get a list of this metadata
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields());

            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);

            // Inactive rows are kept only when the caller asks for them. RetrieveAll passes true,
            // so the cache holds inactive definitions too.
            if (includeInactive == false)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        /// <summary>
        /// Retrieves a data query to get a list of this metadata
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            // This is the request-driven list. It loads the audit columns as well, because the
            // formatted user-name joins below refer to createdby and modifiedby.
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);

            // Formatted data adds display text for lookup and option-set columns under
            // "<column>_cwname" aliases. Each DataField's table alias must equal the alias given
            // to its relationship, or the column cannot be resolved.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                // In import mode the system user joins and their name columns are left out. The
                // field and the relationship are guarded separately but must stay paired: a name
                // column without its join refers to an alias that does not exist.
                if (importMode == false)
                {
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }
                if (importMode == false)
                {
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }
                query.Fields.Add(new DataField("simpletext", "localizedstringsingularnameid", "singularnameid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringpluralnameid", "pluralnameid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringdescriptionid", "descriptionid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                if (importMode == false)
                {
                    // Left joins keep rows whose createdby or modifiedby is null or points to no
                    // user. Those rows then get a null display name.
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                }
                if (importMode == false)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                }
                // The same localizedstring table is joined three times. Distinct aliases keep the
                // singular, plural and description texts apart.
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "singularnameid", JoinOperator.LeftJoin, "localizedstringsingularnameid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "pluralnameid", JoinOperator.LeftJoin, "localizedstringpluralnameid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "descriptionid", JoinOperator.LeftJoin, "localizedstringdescriptionid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                query.Fields.Add(new DataField("text", "optionsetvalueownershiptypeid", "ownershiptypeid_cwname"));
                // Option-set values from every set share one table, so the join is limited to a
                // single option set id and then matched on numericcode to the ownershiptypeid
                // column. Without that limit, the same numeric code from another set could match
                // too.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueownershiptypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("78d0adcf-d653-4c9e-bbc2-00785fa79fa5"), false).AddFieldJoin("numericcode", DatabaseTableName, "ownershiptypeid");
                query.Fields.Add(new DataField("text", "optionsetvaluebusinessobjecttype", "businessobjecttype_cwname"));
                // This uses the same pattern for businessobjecttype, with its own option set id
                // and alias so that it does not clash with the ownership join.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluebusinessobjecttype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("59d12f1c-45d3-4e3e-8a24-8eb6c932ea2c"), false).AddFieldJoin("numericcode", DatabaseTableName, "businessobjecttype");
            }

            // Always add the ordering by Proper CaseName so that everthing is in alphabetical order by default!
            query.AddThisTableOrder("propercasename", SortOrder.Ascending);

            // Set the paging of the query
            if (request.UsePaging)
            {
                // When UsePaging is true, PageNumber and RecordsPerPage must both have values,
                // because .Value throws on a null.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Sets the sorting if specified
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Caller sort options replace the default ProperCaseName order entirely rather
                // than being added after it.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is always appended as the final order, after either the default or
            // the caller's sort. It breaks ties between equal sort values so that row order, and
            // therefore page contents, stays consistent between page requests.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            // Search functionality if required
            if (request.SearchBy.IsNotEmpty())
            {
                // The search terms form a nested OR group inside the outer AND filter. A row
                // matches when either Name or BusinessObjectLabel is like the search text, and any
                // other AND conditions still apply.
                DataFilter searchFilter = query.Filter.AddFilter(LogicalOperator.Or);
                searchFilter.AddCondition(query.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
                searchFilter.AddCondition(query.TableAlias, "BusinessObjectLabel", ConditionOperatorType.Like, request.SearchBy);
            }

            return query;
        }

        /// <summary>
        /// Retrieves the BusinessObject from the database
        /// </summary>
        /// <param name="id">The id of the businessobject instance to retrieve</param>
        /// <param name="platformManager">The platformManager instance</param>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            // This uses the single-id query and returns the first row for the cache, or whatever
            // RetrieveFirstForCache gives when there is no row.
            return platformManager.DbContext.RetrieveFirstForCache<BusinessObject>(this.RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Retrieves all instances of this metadata item
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> items = new List<MetadataBase>();
            // The query is called with true so that inactive definitions are cached as well.
            // Filtering by Inactive is left to the callers.
            items.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObject>(this.RetrieveMultipleQuery(true)));
            return items;
        }
        #endregion

        /// <summary>
        /// Returns dependant components
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            List<Component> components = new List<Component>();

            // Only the three localized string ids are reported as dependencies. The business
            // module, product and title field ids are not included.
            AppendDependency(components, SingularNameId, ProductComponentType.LocalizedString);
            AppendDependency(components, PluralNameId, ProductComponentType.LocalizedString);
            AppendDependency(components, DescriptionId, ProductComponentType.LocalizedString);

            return components;
        }

        /// <summary>
        /// Retuns any child component types
        /// </summary>
        internal override List<KeyValuePair<ProductComponentType, string>> GetChildComponentTypes()
        {
            List<KeyValuePair<ProductComponentType, string>> components = new List<KeyValuePair<ProductComponentType, string>>();

            // Fields and advanced filters are child components that are linked back through their
            // BusinessObjectId column.
            AppendChildComponentType(components, ProductComponentType.BusinessObjectField, "BusinessObjectId");
            AppendChildComponentType(components, ProductComponentType.BusinessObjectAdvancedFilter, "BusinessObjectId");

            return components;
        }

        /// <summary>
        /// Sets the cache defaults before being used
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // Data contract deserialization does not run the constructor, so the table and key
            // names that the constructor passes to the base class are restored here. Without this
            // step, a deserialized cached copy would have neither of them set.
            this.BusinessObjectName = BusinessObject.DatabaseTableName;
            this.PrimaryKeyName = BusinessObject.DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Gets the object type (database value)
        /// </summary>
        public Enums.BusinessObjectType ObjectType
        {
            // A null type maps to Unknown. A stored number with no matching enum member is still
            // cast through, which produces an undefined enum value rather than Unknown.
            get { return this.BusinessObjectType.HasValue ? (Enums.BusinessObjectType)this.BusinessObjectType.Value : Enums.BusinessObjectType.Unknown; }
        }

        /// <summary>
        /// Gets the ownership type
        /// </summary>
        public OwnershipType OwnershipType
        {
            // A null ownership type maps to Unknown. A number with no matching enum member is cast
            // through unchanged.
            get { return this.OwnershipTypeId.HasValue ? (OwnershipType)this.OwnershipTypeId.Value : OwnershipType.Unknown; }
        }

        /// <summary>
        /// Determines whether this object is valid for the 'splashscreen' functionality
        /// </summary>
        public bool IsValidForSplashScreen
        {
            // Every type except MultiResponse is treated as valid, including Unknown.
            get { return this.ObjectType != Enums.BusinessObjectType.MultiResponse; }
        }

        /// <summary>
        ///  See Dynamic Cache Constraints.msg for further info why we don't use primitive types for grouping
        /// </summary>
        public Guid CacheGroupId1
        {
            // The cache group key is the record id. It is Guid.Empty until the primary key has
            // been set.
            get { return this.DataId; }
        }

        /// <summary>
        /// Determines whether to store dynamically by BusinessObjectName
        /// </summary>
        public bool StoreByName
        {
            // Cache entries are stored by name and not by group id, and the name comes from the
            // column given in CacheNameField.
            get { return true; }
        }

        /// <summary>
        /// Determines whether to store dynamically by a grouping
        /// </summary>
        public bool StoreByGroupId1
        {
            // Group storage is disabled, so the group id fields below are empty.
            get { return false; }
        }

        /// <summary>
        /// Determines whether to store dynamically by a grouping
        /// </summary>
        public bool StoreByGroupId2
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the value of the second GroupId field for the object
        /// </summary>
        public Guid CacheGroupId2
        {
            get
            {
                // The second group is unused, so Guid.Empty is returned for every instance.
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Gets the name of the first GroupId field
        /// </summary>
        public string GroupId1Field
        {
            get
            {
                // No group field is configured because StoreByGroupId1 is false.
                return "";
            }
        }

        /// <summary>
        /// Gets the name of the second GroupId field
        /// </summary>
        public string GroupId2Field
        {
            get
            {
                // No group field is configured because StoreByGroupId2 is false.
                return "";
            }
        }

        /// <summary>
        /// Gets the name of the field to use as the key name
        /// </summary>
        public string CacheNameField
        {
            get
            {
                // NOTE: The value for this field must always be 'name'.
                return "name";
            }
        }

        /// <summary>
        /// Returns the predefined data view for this entity
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                // The column arguments are the property, the header, the width in pixels, the
                // display order and whether the column is the primary column. Only the
                // ProperCaseName column is marked true. AddStandardColumns then appends the shared
                // columns after these.
                PublishedDataView view = new PublishedDataView();
                view.DefaultView = true;
                view.AddColumn(BusinessObjectProperties.ProperCaseName, "Name", 300, 1, true, DataType.Unknown);
                view.AddColumn(BusinessObjectProperties.SingularNameIdName, "Display Name", 300, 2, false, DataType.Unknown);
                view.AddColumn(BusinessObjectProperties.BusinessObjectTypeName, "Type", 200, 4, false, DataType.Unknown);
                view.AddColumn(BusinessObjectProperties.BusinessModuleIdName, "Business Module", 300, 4, false, DataType.Unknown);
                view.AddColumn(BusinessObjectProperties.DescriptionIdName, "Description", 300, 3, false, DataType.Unknown);
                view.AddColumn(BusinessObjectProperties.EnableAuditing, "Audit?", 80, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectProperties.OwnershipTypeIdName, "Ownership", 150, 6, false, DataType.Unknown);
                view.AddColumn(BusinessObjectProperties.DisplayOnTimeline, "Timeline?", 150, 6, false, DataType.Boolean);
                view.AddColumn(BusinessObjectProperties.ExcludeFromDataMaps, "Data Maps (Excluded)", 200, 6, false, DataType.Boolean);
                view.AddColumn(BusinessObjectProperties.ExcludeFromDataDictionary, "Data Dictionary (Excluded)", 200, 6, false, DataType.Boolean);
                view.AddColumn(BusinessObjectProperties.IsLegitimateRelationshipEnabled, "Legitimate Relationship", 200, 6, false, DataType.Boolean);
                view.AddColumn(BusinessObjectProperties.EnableMailMerge, "Mail Merge?", 150, 6, false, DataType.Boolean);
                view.AddColumn(BusinessObjectProperties.IsBulkEditEnabled, "Bulk Edit Enabled?", 150, 6, false, DataType.Boolean);
                view.AddStandardColumns();
                return view;
            }
        }

        /// <summary>
        /// Gets a list of DataForm objects from the JSON field
        /// </summary>
        public List<DataFormJson> DataForms
        {
            get
            {
                if (this._DataForms == null && this.DataFormsJson.IsNotEmpty())
                {
                    this._DataForms = JsonSerializer.Deserialize<List<DataFormJson>>(this.DataFormsJson);
                }
                // An empty or missing JSON string gives an empty list instead of null, so callers
                // can enumerate without a null check. The empty list is cached like a parsed one.
                if (this._DataForms == null)
                {
                    this._DataForms = new List<DataFormJson>();
                }
                return this._DataForms;
            }
        }

        /// <summary>
        /// Gets or sets a list of DataView objects from the JSON field
        /// </summary>
        public List<DataViewJson> DataViews
        {
            get
            {
                if (this._DataViews == null && this.DataViewsJson.IsNotEmpty())
                {
                    this._DataViews = JsonSerializer.Deserialize<List<DataViewJson>>(this.DataViewsJson);
                }
                if (this._DataViews == null)
                {
                    this._DataViews = new List<DataViewJson>();
                }
                return this._DataViews;
            }
            set
            {
                this._DataViews = value;
            }
        }
        /// <summary>
        /// Gets or sets a list of Toolbar objects from the JSON field
        /// </summary>
        public List<ToolbarJson> Toolbars
        {
            get
            {
                if (this._Toolbars == null && this.ToolbarsJson.IsNotEmpty())
                {
                    this._Toolbars = JsonSerializer.Deserialize<List<ToolbarJson>>(this.ToolbarsJson);
                }
                if (this._Toolbars == null)
                {
                    this._Toolbars = new List<ToolbarJson>();
                }
                return this._Toolbars;
            }
            set { this._Toolbars = value; }
        }
        /// <summary>
        /// Gets or sets a list of Business Object Field objects from the JSON field
        /// </summary>
        public List<BusinessObjectFieldJson> BusinessObjectFields
        {
            get
            {
                if (this._BusinessObjectFields == null && this.FieldsJson.IsNotEmpty())
                {
                    this._BusinessObjectFields = JsonSerializer.Deserialize<List<BusinessObjectFieldJson>>(this.FieldsJson);
                }
                if (this._BusinessObjectFields == null)
                {
                    this._BusinessObjectFields = new List<BusinessObjectFieldJson>();
                }
                return this._BusinessObjectFields;
            }
            set { this._BusinessObjectFields = value; }
        }
        /// <summary>
        /// Gets information on metadata fields
        /// </summary>
        public NameValueDictionary<BusinessObjectFieldJson> BusinessObjectFieldDictionary
        {
            get
            {
                if (this._BusinessObjectFieldDictionary == null)
                {
                    this._BusinessObjectFieldDictionary = this.BusinessObjectFields.ToNameDictionary<BusinessObjectFieldJson, BusinessObjectFieldJson>(value => value.Name, value => value);
                }
                return this._BusinessObjectFieldDictionary;
            }
        }
        /// <summary>
        /// Gets a list of ids for this one to manyy relationships
        /// </summary>
        public List<Guid> OneToManyRelationships
        {
            get
            {
                if (this._OneToManyRelationships == null && this.OneToManyRelationshipsJson.IsNotEmpty())
                {
                    this._OneToManyRelationships = JsonSerializer.Deserialize<List<Guid>>(this.OneToManyRelationshipsJson);
                }
                if (this._OneToManyRelationships == null)
                {
                    this._OneToManyRelationships = new List<Guid>();
                }
                return this._OneToManyRelationships;
            }
        }
        /// <summary>
        /// Gets a list of ids for this many to one relationships
        /// </summary>
        public List<Guid> ManyToOneRelationships
        {
            get
            {
                if (this._ManyToOneRelationships == null && this.ManyToOneRelationshipsJson.IsNotEmpty())
                {
                    this._ManyToOneRelationships = JsonSerializer.Deserialize<List<Guid>>(this.ManyToOneRelationshipsJson);
                }
                if (this._ManyToOneRelationships == null)
                {
                    this._ManyToOneRelationships = new List<Guid>();
                }
                return this._ManyToOneRelationships;
            }
        }
        /// <summary>
        /// Gets a list of indirect child relationships
        /// </summary>
        public List<IndirectRelationshipJson> IndirectChildRelationships
        {
            get
            {
                if (this._IndirectChildRelationships == null && this.IndirectChildRelationshipsJson.IsNotEmpty())
                {
                    this._IndirectChildRelationships = JsonSerializer.Deserialize<List<IndirectRelationshipJson>>(this.IndirectChildRelationshipsJson);
                }
                if (this._IndirectChildRelationships == null)
                {
                    this._IndirectChildRelationships = new List<IndirectRelationshipJson>();
                }
                return this._IndirectChildRelationships;
            }
        }
        /// <summary>
        /// Gets a list of indirect parent relationships
        /// </summary>
        public List<IndirectRelationshipJson> IndirectParentRelationships
        {
            get
            {
                if (this._IndirectParentRelationships == null && this.IndirectParentRelationshipsJson.IsNotEmpty())
                {
                    this._IndirectParentRelationships = JsonSerializer.Deserialize<List<IndirectRelationshipJson>>(this.IndirectParentRelationshipsJson);
                }
                if (this._IndirectParentRelationships == null)
                {
                    this._IndirectParentRelationships = new List<IndirectRelationshipJson>();
                }
                return this._IndirectParentRelationships;
            }
        }
        /// <summary>
        /// Gets a list of plugin event objects
        /// </summary>
        public List<BusinessObjectEventJson> PluginEvents
        {
            get
            {
                if (this._PluginEvents == null && this.PluginEventsJson.IsNotEmpty())
                {
                    this._PluginEvents = JsonSerializer.Deserialize<List<BusinessObjectEventJson>>(this.PluginEventsJson);
                }
                if (this._PluginEvents == null)
                {
                    this._PluginEvents = new List<BusinessObjectEventJson>();
                }
                return this._PluginEvents;
            }
        }

        /// <summary>
        /// Gets the list of advanced filters from a json string
        /// </summary>
        public List<BusinessObjectAdvancedFilterJson> AdvancedFilters
        {
            get
            {
                if (this._AdvancedFilters == null && this.AdvancedFiltersJson.IsNotEmpty())
                {
                    this._AdvancedFilters = JsonSerializer.Deserialize<List<BusinessObjectAdvancedFilterJson>>(this.AdvancedFiltersJson);
                }
                if (this._AdvancedFilters == null)
                {
                    this._AdvancedFilters = new List<BusinessObjectAdvancedFilterJson>();
                }
                return this._AdvancedFilters;
            }
            set { this._AdvancedFilters = value; }
        }
    }
}
