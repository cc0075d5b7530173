/*
 * Models one row of the business-object metadata table as a typed record on top of the
 * BusinessData column store, and builds the queries that load such rows. Each typed property reads
 * and writes one named column through the base accessors, and the matching HasChanged and OldValue
 * properties ask the base change tracking about the same column key. RetriveByIdQuery and
 * RetrieveMultipleQuery build DataQuery objects, optionally joining users, localized strings,
 * products, modules and option-set values to fetch display text. ValidateForCreate and
 * ValidateForUpdate run the base checks, force dependent flags to consistent values, and only then
 * call ValidateMaxLength. SetDefaultValues applies type-driven defaults and has effect only once
 * ObjectType holds a known type.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Record type for the businessobject table. It declares no fields of its own, so every value
    /// lives in the base record's column store, keyed by lowercase column names. Field properties
    /// carry IgnoreDataMember but not XmlIgnore, so XmlSerializer writes them, while the
    /// change-tracking, old-value and JSON properties are marked XmlIgnore.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BusinessObjectRecord : BusinessData
    {
        /// <summary>
        /// Table name passed to the base constructor and used as the root table of every query
        /// built here. OnDeserializing sets it again, and it is the table side of both option-set
        /// field joins.
        /// </summary>
        public const string DatabaseTableName = "businessobject";
        /// <summary>
        /// Primary key column. It heads GetFields, is set as PrimaryKeyName on every query built
        /// here, filters RetriveByIdQuery, and is the final tie-breaking sort in
        /// RetrieveMultipleQuery.
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessobjectid";
        #region Methods
        /// <summary>
        /// Column list for the plain queries: the primary key first, then the record's own columns
        /// in alphabetical order. It leaves out createdby, createdon, modifiedby and modifiedon,
        /// and it lists none of the JSON columns, so queries built from it do not select them.
        /// </summary>
        private string[] GetFields()
        {
            // A new array is built on each call, so the query that receives it cannot alter the
            // list seen by later queries.
            return new string[] {
                DatabasePrimaryKeyName,
"availableforfls","availableforpathways","availableoffline","businessmoduleid","businessobjectlabel","businessobjecttype","canbecustomized","cantriggertitlechange","cascaderecordtitle","copyownerfromparent","copyownertochildren","descriptionid","disableownerprepopulation","displayformindrawermode","displayontimeline","displaywarningifmodificationsexist","enableadvancedfilter","enableauditing","enablemailmerge","enableresponsibleuser","enablesharing","enableviewaudit","encryptdata","excludefromdatadictionary","excludefromdatamaps","excludefromexternalapi","excludefromsar","excludefromsecurity","excludefromworkflow","favouriterecordenabled","helptopiclink","icon","inactive","includeinsearchaudit","internal","isadvancedsearchenabled","isbulkeditenabled","isdatarestrictionenabled","isduplicatedetectionenabled","iserrormanagementenabled","isglobalsearchenabled","islegitimaterelationshipenabled","ismergeenabled","isreleased","istrackchangesenabled","name","originatingproductid","ownershiptypeid","pintoanotherenabled","pintoselfenabled","pluralnameid","primarykeyfieldname","propercasename","recentrecordenabled","singularnameid","supportsmultipledataforms","systemmanaged","titlefieldid","titlefieldname","titlefieldrequired","validforexport","validforupdate"
            };
        }

        /// <summary>
        /// Wider column list used by RetrieveMultipleQuery and by the formatted path of
        /// RetriveByIdQuery. It holds the same columns in one alphabetical run, with
        /// businessobjectid in its sorted place, plus the created and modified audit columns. A new
        /// column needs an entry here and in GetFields, or one of the query paths will not select
        /// it.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                "availableforfls","availableforpathways","availableoffline","businessmoduleid","businessobjectid","businessobjectlabel","businessobjecttype","canbecustomized","cantriggertitlechange","cascaderecordtitle","copyownerfromparent","copyownertochildren","createdby","createdon","descriptionid","disableownerprepopulation","displayformindrawermode","displayontimeline","displaywarningifmodificationsexist","enableadvancedfilter","enableauditing","enablemailmerge","enableresponsibleuser","enablesharing","enableviewaudit","encryptdata","excludefromdatadictionary","excludefromdatamaps","excludefromexternalapi","excludefromsar","excludefromsecurity","excludefromworkflow","favouriterecordenabled","helptopiclink","icon","inactive","includeinsearchaudit","internal","isadvancedsearchenabled","isbulkeditenabled","isdatarestrictionenabled","isduplicatedetectionenabled","iserrormanagementenabled","isglobalsearchenabled","islegitimaterelationshipenabled","ismergeenabled","isreleased","istrackchangesenabled","modifiedby","modifiedon","name","originatingproductid","ownershiptypeid","pintoanotherenabled","pintoselfenabled","pluralnameid","primarykeyfieldname","propercasename","recentrecordenabled","singularnameid","supportsmultipledataforms","systemmanaged","titlefieldid","titlefieldname","titlefieldrequired","validforexport","validforupdate"
            };
        }

        /// <summary>
        /// Passes the table and key names to the base. Data-contract deserialization skips
        /// constructors, so OnDeserializing repeats these two assignments.
        /// </summary>
        public BusinessObjectRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Properties
        /// <summary>
        /// Column 'name'. ValidateMaxLength caps it at 45 characters, and on create it is required
        /// and must pass the database object name check. IsValidForUpdate refuses it, and it is one
        /// of the two columns matched by the search text in RetrieveMultipleQuery.
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get
            {
                return GetFieldValue<string>("name");
            }
            set
            {
                // Every accessor finds the column by this literal key. It must match the keys in
                // NameHasChanged, NameOldValue, IsValidForUpdate and the column lists.
                this["name"] = value;
            }
        }
        /// <summary>
        /// Null means the flag was never loaded or set, and ShouldSerializeEnableMailMerge then
        /// leaves it out of XML. Create forces it to false for ReferenceData objects.
        /// </summary>
        [IgnoreDataMember]
        public bool? EnableMailMerge
        {
            get
            {
                return GetFieldValue<bool?>("enablemailmerge");
            }
            set
            {
                this["enablemailmerge"] = value;
            }
        }
        /// <summary>
        /// No rule in this class changes this flag, so it is stored as the caller gives it.
        /// </summary>
        [IgnoreDataMember]
        public bool? EnableAuditing
        {
            get
            {
                return GetFieldValue<bool?>("enableauditing");
            }
            set
            {
                this["enableauditing"] = value;
            }
        }
        /// <summary>
        /// Create forces it to false for ReferenceData objects; for other types it is stored as
        /// given.
        /// </summary>
        [IgnoreDataMember]
        public bool? EnableViewAudit
        {
            get
            {
                return GetFieldValue<bool?>("enableviewaudit");
            }
            set
            {
                this["enableviewaudit"] = value;
            }
        }
        /// <summary>
        /// Create clears it for every ownership type other than TeamBased, including Unknown when
        /// OwnershipTypeId is null, and clears it again for ReferenceData. A true value survives
        /// create only on team-based objects that are not reference data.
        /// </summary>
        [IgnoreDataMember]
        public bool? EnableSharing
        {
            get
            {
                return GetFieldValue<bool?>("enablesharing");
            }
            set
            {
                this["enablesharing"] = value;
            }
        }
        /// <summary>
        /// Limited to 2000 characters by ValidateMaxLength.
        /// </summary>
        [IgnoreDataMember]
        public string HelpTopicLink
        {
            get
            {
                return GetFieldValue<string>("helptopiclink");
            }
            set
            {
                this["helptopiclink"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? Internal
        {
            get
            {
                return GetFieldValue<bool?>("internal");
            }
            set
            {
                this["internal"] = value;
            }
        }
        /// <summary>
        /// Raw integer code behind the ObjectType enum property. ValidateForCreate checks it
        /// against that enum. With formatted data, the queries join it to an option-set value by
        /// numeric code to get its display text.
        /// </summary>
        [IgnoreDataMember]
        public int? BusinessObjectType
        {
            get
            {
                return GetFieldValue<int?>("businessobjecttype");
            }
            set
            {
                this["businessobjecttype"] = value;
            }
        }
        /// <summary>
        /// Guid of the localized singular name, read through GetGuidValue rather than
        /// GetFieldValue. If it is null or Guid.Empty on create, SingularNameIdName must carry text
        /// instead.
        /// </summary>
        [IgnoreDataMember]
        public Guid? SingularNameId
        {
            get
            {
                return GetGuidValue("singularnameid");
            }
            set
            {
                this["singularnameid"] = value;
            }
        }
        /// <summary>
        /// Follows the same rule as SingularNameId: without a usable id, PluralNameIdName must be
        /// non-empty on create. The formatted queries join it to localizedstring to read its
        /// simpletext.
        /// </summary>
        [IgnoreDataMember]
        public Guid? PluralNameId
        {
            get
            {
                return GetGuidValue("pluralnameid");
            }
            set
            {
                this["pluralnameid"] = value;
            }
        }
        /// <summary>
        /// Description reference with the same create rule. If the id is null or Guid.Empty,
        /// DescriptionIdName must be filled in.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DescriptionId
        {
            get
            {
                return GetGuidValue("descriptionid");
            }
            set
            {
                this["descriptionid"] = value;
            }
        }
        /// <summary>
        /// Capped at 128 characters. IsValidForUpdate reports it as not updatable.
        /// </summary>
        [IgnoreDataMember]
        public string PrimaryKeyFieldName
        {
            get
            {
                return GetFieldValue<string>("primarykeyfieldname");
            }
            set
            {
                this["primarykeyfieldname"] = value;
            }
        }
        /// <summary>
        /// Capped at 128 characters by ValidateMaxLength. No other rule here reads it.
        /// </summary>
        [IgnoreDataMember]
        public string TitleFieldName
        {
            get
            {
                return GetFieldValue<string>("titlefieldname");
            }
            set
            {
                this["titlefieldname"] = value;
            }
        }
        /// <summary>
        /// Capped at 128 characters and reported as not updatable by IsValidForUpdate. It is the
        /// default sort column in RetrieveMultipleQuery, and DBObjectName compares it with Name.
        /// </summary>
        [IgnoreDataMember]
        public string ProperCaseName
        {
            get
            {
                return GetFieldValue<string>("propercasename");
            }
            set
            {
                this["propercasename"] = value;
            }
        }
        /// <summary>
        /// When this is false or null, create turns off RecentRecordEnabled, PinToAnotherEnabled
        /// and PinToSelfEnabled, and so does any update that changes it. GetValueOrDefault reads
        /// null as false.
        /// </summary>
        [IgnoreDataMember]
        public bool? TitleFieldRequired
        {
            get
            {
                return GetFieldValue<bool?>("titlefieldrequired");
            }
            set
            {
                this["titlefieldrequired"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? AvailableForFLS
        {
            get
            {
                return GetFieldValue<bool?>("availableforfls");
            }
            set
            {
                this["availableforfls"] = value;
            }
        }
        /// <summary>
        /// On create it is forced to false unless TitleFieldRequired is true and the type is not
        /// ReferenceData. On update, only a change of TitleFieldRequired to false or null clears
        /// it.
        /// </summary>
        [IgnoreDataMember]
        public bool? RecentRecordEnabled
        {
            get
            {
                return GetFieldValue<bool?>("recentrecordenabled");
            }
            set
            {
                this["recentrecordenabled"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? FavouriteRecordEnabled
        {
            get
            {
                return GetFieldValue<bool?>("favouriterecordenabled");
            }
            set
            {
                this["favouriterecordenabled"] = value;
            }
        }
        /// <summary>
        /// Create sets it to false for MultiSelectMultiLookup objects. An update that changes it to
        /// false or null is turned back to true by ValidateForUpdate.
        /// </summary>
        [IgnoreDataMember]
        public bool? ValidForUpdate
        {
            get
            {
                return GetFieldValue<bool?>("validforupdate");
            }
            set
            {
                this["validforupdate"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? AvailableOffline
        {
            get
            {
                return GetFieldValue<bool?>("availableoffline");
            }
            set
            {
                this["availableoffline"] = value;
            }
        }
        /// <summary>
        /// Create forces it to false for ReferenceData objects; for other types it is kept as
        /// given.
        /// </summary>
        [IgnoreDataMember]
        public bool? EncryptData
        {
            get
            {
                return GetFieldValue<bool?>("encryptdata");
            }
            set
            {
                this["encryptdata"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? IsTrackChangesEnabled
        {
            get
            {
                return GetFieldValue<bool?>("istrackchangesenabled");
            }
            set
            {
                this["istrackchangesenabled"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? IsAdvancedSearchEnabled
        {
            get
            {
                return GetFieldValue<bool?>("isadvancedsearchenabled");
            }
            set
            {
                this["isadvancedsearchenabled"] = value;
            }
        }
        /// <summary>
        /// Create switches it off for ReferenceData, together with the other reference-data feature
        /// flags.
        /// </summary>
        [IgnoreDataMember]
        public bool? IsGlobalSearchEnabled
        {
            get
            {
                return GetFieldValue<bool?>("isglobalsearchenabled");
            }
            set
            {
                this["isglobalsearchenabled"] = value;
            }
        }
        /// <summary>
        /// Create forces it to false for ReferenceData objects; nothing else here touches it.
        /// </summary>
        [IgnoreDataMember]
        public bool? IsDataRestrictionEnabled
        {
            get
            {
                return GetFieldValue<bool?>("isdatarestrictionenabled");
            }
            set
            {
                this["isdatarestrictionenabled"] = value;
            }
        }
        /// <summary>
        /// Create replaces it with a fixed image name for ReferenceData, Assessment, Attachment and
        /// CaseNoteActivity objects, whatever the caller supplied. It is capped at 256 characters,
        /// and the check runs after that replacement.
        /// </summary>
        [IgnoreDataMember]
        public string Icon
        {
            get
            {
                return GetFieldValue<string>("icon");
            }
            set
            {
                this["icon"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? DisplayOnTimeline
        {
            get
            {
                return GetFieldValue<bool?>("displayontimeline");
            }
            set
            {
                this["displayontimeline"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? CanBeCustomized
        {
            get
            {
                return GetFieldValue<bool?>("canbecustomized");
            }
            set
            {
                this["canbecustomized"] = value;
            }
        }
        /// <summary>
        /// Guid joined to the product table's name column when formatted data is requested.
        /// OriginatingProductIdName holds display text under the same column key.
        /// </summary>
        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            get
            {
                return GetGuidValue("originatingproductid");
            }
            set
            {
                this["originatingproductid"] = value;
            }
        }
        /// <summary>
        /// Module reference. With formatted data it is left-joined to businessmodule on
        /// businessmoduleid to fetch the module name.
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessModuleId
        {
            get
            {
                return GetGuidValue("businessmoduleid");
            }
            set
            {
                this["businessmoduleid"] = value;
            }
        }
        /// <summary>
        /// SetDefaultValues sets it to true for SystemMetadata objects, and nothing here sets it
        /// back to false.
        /// </summary>
        [IgnoreDataMember]
        public bool? ExcludeFromDataMaps
        {
            get
            {
                return GetFieldValue<bool?>("excludefromdatamaps");
            }
            set
            {
                this["excludefromdatamaps"] = value;
            }
        }
        /// <summary>
        /// SetDefaultValues sets it to true for SystemMetadata objects, and no method here clears
        /// it.
        /// </summary>
        [IgnoreDataMember]
        public bool? ExcludeFromDataDictionary
        {
            get
            {
                return GetFieldValue<bool?>("excludefromdatadictionary");
            }
            set
            {
                this["excludefromdatadictionary"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? IncludeInSearchAudit
        {
            get
            {
                return GetFieldValue<bool?>("includeinsearchaudit");
            }
            set
            {
                this["includeinsearchaudit"] = value;
            }
        }
        /// <summary>
        /// Create sets it to true for ReferenceData. SetDefaultValues sets it to true for
        /// SystemMetadata, Attachment, MultiResponse and MultiSelectMultiLookup.
        /// </summary>
        [IgnoreDataMember]
        public bool? ExcludeFromWorkflow
        {
            get
            {
                return GetFieldValue<bool?>("excludefromworkflow");
            }
            set
            {
                this["excludefromworkflow"] = value;
            }
        }
        /// <summary>
        /// Raw code behind the OwnershipType enum property. With formatted data it is joined to
        /// option-set text the same way as BusinessObjectType.
        /// </summary>
        [IgnoreDataMember]
        public int? OwnershipTypeId
        {
            get
            {
                return GetFieldValue<int?>("ownershiptypeid");
            }
            set
            {
                this["ownershiptypeid"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? ExcludeFromSecurity
        {
            get
            {
                return GetFieldValue<bool?>("excludefromsecurity");
            }
            set
            {
                this["excludefromsecurity"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? EnableResponsibleUser
        {
            get
            {
                return GetFieldValue<bool?>("enableresponsibleuser");
            }
            set
            {
                this["enableresponsibleuser"] = value;
            }
        }
        /// <summary>
        /// SetDefaultValues sets it to true for SystemMetadata objects.
        /// </summary>
        [IgnoreDataMember]
        public bool? ValidForExport
        {
            get
            {
                return GetFieldValue<bool?>("validforexport");
            }
            set
            {
                this["validforexport"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? SupportsMultipleDataForms
        {
            get
            {
                return GetFieldValue<bool?>("supportsmultipledataforms");
            }
            set
            {
                this["supportsmultipledataforms"] = value;
            }
        }
        /// <summary>
        /// Cleared on create when TitleFieldRequired is not true or the type is ReferenceData.
        /// Cleared on update when TitleFieldRequired changes to false or null.
        /// </summary>
        [IgnoreDataMember]
        public bool? PinToSelfEnabled
        {
            get
            {
                return GetFieldValue<bool?>("pintoselfenabled");
            }
            set
            {
                this["pintoselfenabled"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? PinToAnotherEnabled
        {
            get
            {
                return GetFieldValue<bool?>("pintoanotherenabled");
            }
            set
            {
                this["pintoanotherenabled"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? IsLegitimateRelationshipEnabled
        {
            get
            {
                return GetFieldValue<bool?>("islegitimaterelationshipenabled");
            }
            set
            {
                this["islegitimaterelationshipenabled"] = value;
            }
        }
        /// <summary>
        /// Create sets it to true for ReferenceData, and SetDefaultValues sets it to true for
        /// SystemMetadata.
        /// </summary>
        [IgnoreDataMember]
        public bool? ExcludeFromSAR
        {
            get
            {
                return GetFieldValue<bool?>("excludefromsar");
            }
            set
            {
                this["excludefromsar"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? IsErrorManagementEnabled
        {
            get
            {
                return GetFieldValue<bool?>("iserrormanagementenabled");
            }
            set
            {
                this["iserrormanagementenabled"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? SystemManaged
        {
            get
            {
                return GetFieldValue<bool?>("systemmanaged");
            }
            set
            {
                this["systemmanaged"] = value;
            }
        }
        /// <summary>
        /// Create forces it to false for MultiResponse, MultiSelectMultiLookup and SystemMetadata
        /// objects.
        /// </summary>
        [IgnoreDataMember]
        public bool? IsBulkEditEnabled
        {
            get
            {
                return GetFieldValue<bool?>("isbulkeditenabled");
            }
            set
            {
                this["isbulkeditenabled"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? IsMergeEnabled
        {
            get
            {
                return GetFieldValue<bool?>("ismergeenabled");
            }
            set
            {
                this["ismergeenabled"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? CascadeRecordTitle
        {
            get
            {
                return GetFieldValue<bool?>("cascaderecordtitle");
            }
            set
            {
                this["cascaderecordtitle"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? IsReleased
        {
            get
            {
                return GetFieldValue<bool?>("isreleased");
            }
            set
            {
                this["isreleased"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? CanTriggerTitleChange
        {
            get
            {
                return GetFieldValue<bool?>("cantriggertitlechange");
            }
            set
            {
                this["cantriggertitlechange"] = value;
            }
        }
        /// <summary>
        /// RetrieveMultipleQuery returns only rows where this is false. RetriveByIdQuery and the
        /// parameterless RetriveMultipleQuery do not filter on it.
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get
            {
                return GetFieldValue<bool?>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }
        /// <summary>
        /// Guid read through GetGuidValue. Unlike the other ids it has no display-name property and
        /// no join in the queries.
        /// </summary>
        [IgnoreDataMember]
        public Guid? TitleFieldId
        {
            get
            {
                return GetGuidValue("titlefieldid");
            }
            set
            {
                this["titlefieldid"] = value;
            }
        }
        /// <summary>
        /// Neither GetFields nor GetAllFields lists this column, so the queries built here never
        /// select it. XmlIgnore and IgnoreDataMember keep it out of both XML and data-contract
        /// output, and the JSON properties after it follow the same pattern.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string DataFormsJson
        {
            get
            {
                return GetFieldValue<string>("dataformsjson");
            }
            set
            {
                this["dataformsjson"] = value;
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string DataViewsJson
        {
            get
            {
                return GetFieldValue<string>("dataviewsjson");
            }
            set
            {
                this["dataviewsjson"] = value;
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string FieldsJson
        {
            get
            {
                return GetFieldValue<string>("fieldsjson");
            }
            set
            {
                this["fieldsjson"] = value;
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string ToolbarsJson
        {
            get
            {
                return GetFieldValue<string>("toolbarsjson");
            }
            set
            {
                this["toolbarsjson"] = value;
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string OneToManyRelationshipsJson
        {
            get
            {
                return GetFieldValue<string>("onetomanyrelationshipsjson");
            }
            set
            {
                this["onetomanyrelationshipsjson"] = value;
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string ManyToOneRelationshipsJson
        {
            get
            {
                return GetFieldValue<string>("manytoonerelationshipsjson");
            }
            set
            {
                this["manytoonerelationshipsjson"] = value;
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string IndirectChildRelationshipsJson
        {
            get
            {
                return GetFieldValue<string>("indirectchildrelationshipsjson");
            }
            set
            {
                this["indirectchildrelationshipsjson"] = value;
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string IndirectParentRelationshipsJson
        {
            get
            {
                return GetFieldValue<string>("indirectparentrelationshipsjson");
            }
            set
            {
                this["indirectparentrelationshipsjson"] = value;
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string PluginEventsJson
        {
            get
            {
                return GetFieldValue<string>("plugineventsjson");
            }
            set
            {
                this["plugineventsjson"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? ExcludeFromExternalApi
        {
            get
            {
                return GetFieldValue<bool?>("excludefromexternalapi");
            }
            set
            {
                this["excludefromexternalapi"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? DisplayWarningIfModificationsExist
        {
            get
            {
                return GetFieldValue<bool?>("displaywarningifmodificationsexist");
            }
            set
            {
                this["displaywarningifmodificationsexist"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? EnableAdvancedFilter
        {
            get
            {
                return GetFieldValue<bool?>("enableadvancedfilter");
            }
            set
            {
                this["enableadvancedfilter"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? AvailableForPathways
        {
            get
            {
                return GetFieldValue<bool?>("availableforpathways");
            }
            set
            {
                this["availableforpathways"] = value;
            }
        }
        /// <summary>
        /// Handled like the other JSON columns: absent from both column lists and excluded from
        /// both kinds of serialization.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string AdvancedFiltersJson
        {
            get
            {
                return GetFieldValue<string>("advancedfiltersjson");
            }
            set
            {
                this["advancedfiltersjson"] = value;
            }
        }
        /// <summary>
        /// Capped at 200 characters. The Contains search in RetrieveMultipleQuery matches it
        /// alongside Name.
        /// </summary>
        [IgnoreDataMember]
        public string BusinessObjectLabel
        {
            get
            {
                return GetFieldValue<string>("businessobjectlabel");
            }
            set
            {
                this["businessobjectlabel"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? DisableOwnerPrePopulation
        {
            get
            {
                return GetFieldValue<bool?>("disableownerprepopulation");
            }
            set
            {
                this["disableownerprepopulation"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? CopyOwnerFromParent
        {
            get
            {
                return GetFieldValue<bool?>("copyownerfromparent");
            }
            set
            {
                this["copyownerfromparent"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? CopyOwnerToChildren
        {
            get
            {
                return GetFieldValue<bool?>("copyownertochildren");
            }
            set
            {
                this["copyownertochildren"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? IsDuplicateDetectionEnabled
        {
            get
            {
                return GetFieldValue<bool?>("isduplicatedetectionenabled");
            }
            set
            {
                this["isduplicatedetectionenabled"] = value;
            }
        }
        /// <summary>
        /// SetDefaultValues sets it to true for ReferenceData and Attachment objects.
        /// </summary>
        [IgnoreDataMember]
        public bool? DisplayFormInDrawerMode
        {
            get
            {
                return GetFieldValue<bool?>("displayformindrawermode");
            }
            set
            {
                this["displayformindrawermode"] = value;
            }
        }
        /// <summary>
        /// Asks the base change tracking about the 'name' column. Later code reads these HasChanged
        /// properties, and their XmlIgnore keeps them out of XML.
        /// </summary>
        [XmlIgnore]
        public bool NameHasChanged
        {
            get
            {
                return HasChanged("name");
            }
        }
        [XmlIgnore]
        public bool EnableMailMergeHasChanged
        {
            get
            {
                return HasChanged("enablemailmerge");
            }
        }
        [XmlIgnore]
        public bool EnableAuditingHasChanged
        {
            get
            {
                return HasChanged("enableauditing");
            }
        }
        [XmlIgnore]
        public bool EnableViewAuditHasChanged
        {
            get
            {
                return HasChanged("enableviewaudit");
            }
        }
        [XmlIgnore]
        public bool EnableSharingHasChanged
        {
            get
            {
                return HasChanged("enablesharing");
            }
        }
        [XmlIgnore]
        public bool HelpTopicLinkHasChanged
        {
            get
            {
                return HasChanged("helptopiclink");
            }
        }
        [XmlIgnore]
        public bool InternalHasChanged
        {
            get
            {
                return HasChanged("internal");
            }
        }
        [XmlIgnore]
        public bool BusinessObjectTypeHasChanged
        {
            get
            {
                return HasChanged("businessobjecttype");
            }
        }
        [XmlIgnore]
        public bool SingularNameIdHasChanged
        {
            get
            {
                return HasChanged("singularnameid");
            }
        }
        [XmlIgnore]
        public bool PluralNameIdHasChanged
        {
            get
            {
                return HasChanged("pluralnameid");
            }
        }
        [XmlIgnore]
        public bool DescriptionIdHasChanged
        {
            get
            {
                return HasChanged("descriptionid");
            }
        }
        [XmlIgnore]
        public bool PrimaryKeyFieldNameHasChanged
        {
            get
            {
                return HasChanged("primarykeyfieldname");
            }
        }
        [XmlIgnore]
        public bool TitleFieldNameHasChanged
        {
            get
            {
                return HasChanged("titlefieldname");
            }
        }
        [XmlIgnore]
        public bool ProperCaseNameHasChanged
        {
            get
            {
                return HasChanged("propercasename");
            }
        }
        /// <summary>
        /// ValidateForUpdate reads this to decide whether to clear the recent-record and pin flags.
        /// An update that leaves TitleFieldRequired untouched keeps those flags as sent.
        /// </summary>
        [XmlIgnore]
        public bool TitleFieldRequiredHasChanged
        {
            get
            {
                return HasChanged("titlefieldrequired");
            }
        }
        [XmlIgnore]
        public bool AvailableForFLSHasChanged
        {
            get
            {
                return HasChanged("availableforfls");
            }
        }
        [XmlIgnore]
        public bool RecentRecordEnabledHasChanged
        {
            get
            {
                return HasChanged("recentrecordenabled");
            }
        }
        [XmlIgnore]
        public bool FavouriteRecordEnabledHasChanged
        {
            get
            {
                return HasChanged("favouriterecordenabled");
            }
        }
        /// <summary>
        /// ValidateForUpdate reads this before it restores ValidForUpdate to true.
        /// </summary>
        [XmlIgnore]
        public bool ValidForUpdateHasChanged
        {
            get
            {
                return HasChanged("validforupdate");
            }
        }
        [XmlIgnore]
        public bool AvailableOfflineHasChanged
        {
            get
            {
                return HasChanged("availableoffline");
            }
        }
        [XmlIgnore]
        public bool EncryptDataHasChanged
        {
            get
            {
                return HasChanged("encryptdata");
            }
        }
        [XmlIgnore]
        public bool IsTrackChangesEnabledHasChanged
        {
            get
            {
                return HasChanged("istrackchangesenabled");
            }
        }
        [XmlIgnore]
        public bool IsAdvancedSearchEnabledHasChanged
        {
            get
            {
                return HasChanged("isadvancedsearchenabled");
            }
        }
        [XmlIgnore]
        public bool IsGlobalSearchEnabledHasChanged
        {
            get
            {
                return HasChanged("isglobalsearchenabled");
            }
        }
        [XmlIgnore]
        public bool IsDataRestrictionEnabledHasChanged
        {
            get
            {
                return HasChanged("isdatarestrictionenabled");
            }
        }
        [XmlIgnore]
        public bool IconHasChanged
        {
            get
            {
                return HasChanged("icon");
            }
        }
        [XmlIgnore]
        public bool DisplayOnTimelineHasChanged
        {
            get
            {
                return HasChanged("displayontimeline");
            }
        }
        [XmlIgnore]
        public bool CanBeCustomizedHasChanged
        {
            get
            {
                return HasChanged("canbecustomized");
            }
        }
        [XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get
            {
                return HasChanged("originatingproductid");
            }
        }
        [XmlIgnore]
        public bool BusinessModuleIdHasChanged
        {
            get
            {
                return HasChanged("businessmoduleid");
            }
        }
        [XmlIgnore]
        public bool ExcludeFromDataMapsHasChanged
        {
            get
            {
                return HasChanged("excludefromdatamaps");
            }
        }
        [XmlIgnore]
        public bool ExcludeFromDataDictionaryHasChanged
        {
            get
            {
                return HasChanged("excludefromdatadictionary");
            }
        }
        [XmlIgnore]
        public bool IncludeInSearchAuditHasChanged
        {
            get
            {
                return HasChanged("includeinsearchaudit");
            }
        }
        [XmlIgnore]
        public bool ExcludeFromWorkflowHasChanged
        {
            get
            {
                return HasChanged("excludefromworkflow");
            }
        }
        [XmlIgnore]
        public bool OwnershipTypeIdHasChanged
        {
            get
            {
                return HasChanged("ownershiptypeid");
            }
        }
        [XmlIgnore]
        public bool ExcludeFromSecurityHasChanged
        {
            get
            {
                return HasChanged("excludefromsecurity");
            }
        }
        [XmlIgnore]
        public bool EnableResponsibleUserHasChanged
        {
            get
            {
                return HasChanged("enableresponsibleuser");
            }
        }
        [XmlIgnore]
        public bool ValidForExportHasChanged
        {
            get
            {
                return HasChanged("validforexport");
            }
        }
        [XmlIgnore]
        public bool SupportsMultipleDataFormsHasChanged
        {
            get
            {
                return HasChanged("supportsmultipledataforms");
            }
        }
        [XmlIgnore]
        public bool PinToSelfEnabledHasChanged
        {
            get
            {
                return HasChanged("pintoselfenabled");
            }
        }
        [XmlIgnore]
        public bool PinToAnotherEnabledHasChanged
        {
            get
            {
                return HasChanged("pintoanotherenabled");
            }
        }
        [XmlIgnore]
        public bool IsLegitimateRelationshipEnabledHasChanged
        {
            get
            {
                return HasChanged("islegitimaterelationshipenabled");
            }
        }
        [XmlIgnore]
        public bool ExcludeFromSARHasChanged
        {
            get
            {
                return HasChanged("excludefromsar");
            }
        }
        [XmlIgnore]
        public bool IsErrorManagementEnabledHasChanged
        {
            get
            {
                return HasChanged("iserrormanagementenabled");
            }
        }
        [XmlIgnore]
        public bool SystemManagedHasChanged
        {
            get
            {
                return HasChanged("systemmanaged");
            }
        }
        [XmlIgnore]
        public bool IsBulkEditEnabledHasChanged
        {
            get
            {
                return HasChanged("isbulkeditenabled");
            }
        }
        [XmlIgnore]
        public bool IsMergeEnabledHasChanged
        {
            get
            {
                return HasChanged("ismergeenabled");
            }
        }
        [XmlIgnore]
        public bool CascadeRecordTitleHasChanged
        {
            get
            {
                return HasChanged("cascaderecordtitle");
            }
        }
        [XmlIgnore]
        public bool IsReleasedHasChanged
        {
            get
            {
                return HasChanged("isreleased");
            }
        }
        [XmlIgnore]
        public bool CanTriggerTitleChangeHasChanged
        {
            get
            {
                return HasChanged("cantriggertitlechange");
            }
        }
        [XmlIgnore]
        public bool InactiveHasChanged
        {
            get
            {
                return HasChanged("inactive");
            }
        }
        [XmlIgnore]
        public bool TitleFieldIdHasChanged
        {
            get
            {
                return HasChanged("titlefieldid");
            }
        }
        /// <summary>
        /// Tracks the JSON column the same way as the plain columns, even though the queries here
        /// never select it.
        /// </summary>
        [XmlIgnore]
        public bool DataFormsJsonHasChanged
        {
            get
            {
                return HasChanged("dataformsjson");
            }
        }
        [XmlIgnore]
        public bool DataViewsJsonHasChanged
        {
            get
            {
                return HasChanged("dataviewsjson");
            }
        }
        [XmlIgnore]
        public bool FieldsJsonHasChanged
        {
            get
            {
                return HasChanged("fieldsjson");
            }
        }
        [XmlIgnore]
        public bool ToolbarsJsonHasChanged
        {
            get
            {
                return HasChanged("toolbarsjson");
            }
        }
        [XmlIgnore]
        public bool OneToManyRelationshipsJsonHasChanged
        {
            get
            {
                return HasChanged("onetomanyrelationshipsjson");
            }
        }
        [XmlIgnore]
        public bool ManyToOneRelationshipsJsonHasChanged
        {
            get
            {
                return HasChanged("manytoonerelationshipsjson");
            }
        }
        [XmlIgnore]
        public bool IndirectChildRelationshipsJsonHasChanged
        {
            get
            {
                return HasChanged("indirectchildrelationshipsjson");
            }
        }
        [XmlIgnore]
        public bool IndirectParentRelationshipsJsonHasChanged
        {
            get
            {
                return HasChanged("indirectparentrelationshipsjson");
            }
        }
        [XmlIgnore]
        public bool PluginEventsJsonHasChanged
        {
            get
            {
                return HasChanged("plugineventsjson");
            }
        }
        [XmlIgnore]
        public bool ExcludeFromExternalApiHasChanged
        {
            get
            {
                return HasChanged("excludefromexternalapi");
            }
        }
        [XmlIgnore]
        public bool DisplayWarningIfModificationsExistHasChanged
        {
            get
            {
                return HasChanged("displaywarningifmodificationsexist");
            }
        }
        [XmlIgnore]
        public bool EnableAdvancedFilterHasChanged
        {
            get
            {
                return HasChanged("enableadvancedfilter");
            }
        }
        [XmlIgnore]
        public bool AvailableForPathwaysHasChanged
        {
            get
            {
                return HasChanged("availableforpathways");
            }
        }
        [XmlIgnore]
        public bool AdvancedFiltersJsonHasChanged
        {
            get
            {
                return HasChanged("advancedfiltersjson");
            }
        }
        [XmlIgnore]
        public bool BusinessObjectLabelHasChanged
        {
            get
            {
                return HasChanged("businessobjectlabel");
            }
        }
        [XmlIgnore]
        public bool DisableOwnerPrePopulationHasChanged
        {
            get
            {
                return HasChanged("disableownerprepopulation");
            }
        }
        [XmlIgnore]
        public bool CopyOwnerFromParentHasChanged
        {
            get
            {
                return HasChanged("copyownerfromparent");
            }
        }
        [XmlIgnore]
        public bool CopyOwnerToChildrenHasChanged
        {
            get
            {
                return HasChanged("copyownertochildren");
            }
        }
        [XmlIgnore]
        public bool IsDuplicateDetectionEnabledHasChanged
        {
            get
            {
                return HasChanged("isduplicatedetectionenabled");
            }
        }
        [XmlIgnore]
        public bool DisplayFormInDrawerModeHasChanged
        {
            get
            {
                return HasChanged("displayformindrawermode");
            }
        }
        /// <summary>
        /// Value of 'name' before the current edits, as kept by the base. Read it together with
        /// NameHasChanged.
        /// </summary>
        [XmlIgnore]
        public string NameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("name");
            }
        }
        [XmlIgnore]
        public bool? EnableMailMergeOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("enablemailmerge");
            }
        }
        [XmlIgnore]
        public bool? EnableAuditingOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("enableauditing");
            }
        }
        [XmlIgnore]
        public bool? EnableViewAuditOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("enableviewaudit");
            }
        }
        [XmlIgnore]
        public bool? EnableSharingOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("enablesharing");
            }
        }
        [XmlIgnore]
        public string HelpTopicLinkOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("helptopiclink");
            }
        }
        [XmlIgnore]
        public bool? InternalOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("internal");
            }
        }
        /// <summary>
        /// Previous raw code only. There is no enum-typed old value, so cast it to the
        /// BusinessObjectType enum before comparing it with ObjectType.
        /// </summary>
        [XmlIgnore]
        public int? BusinessObjectTypeOldValue
        {
            get
            {
                return GetPreviousFieldValue<int?>("businessobjecttype");
            }
        }
        /// <summary>
        /// Uses GetPreviousGuidValue, mirroring the getter's GetGuidValue, so old and current ids
        /// are read the same way.
        /// </summary>
        [XmlIgnore]
        public Guid? SingularNameIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("singularnameid");
            }
        }
        [XmlIgnore]
        public Guid? PluralNameIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("pluralnameid");
            }
        }
        [XmlIgnore]
        public Guid? DescriptionIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("descriptionid");
            }
        }
        [XmlIgnore]
        public string PrimaryKeyFieldNameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("primarykeyfieldname");
            }
        }
        [XmlIgnore]
        public string TitleFieldNameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("titlefieldname");
            }
        }
        [XmlIgnore]
        public string ProperCaseNameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("propercasename");
            }
        }
        [XmlIgnore]
        public bool? TitleFieldRequiredOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("titlefieldrequired");
            }
        }
        [XmlIgnore]
        public bool? AvailableForFLSOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("availableforfls");
            }
        }
        [XmlIgnore]
        public bool? RecentRecordEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("recentrecordenabled");
            }
        }
        [XmlIgnore]
        public bool? FavouriteRecordEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("favouriterecordenabled");
            }
        }
        [XmlIgnore]
        public bool? ValidForUpdateOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("validforupdate");
            }
        }
        [XmlIgnore]
        public bool? AvailableOfflineOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("availableoffline");
            }
        }
        [XmlIgnore]
        public bool? EncryptDataOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("encryptdata");
            }
        }
        [XmlIgnore]
        public bool? IsTrackChangesEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("istrackchangesenabled");
            }
        }
        [XmlIgnore]
        public bool? IsAdvancedSearchEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("isadvancedsearchenabled");
            }
        }
        [XmlIgnore]
        public bool? IsGlobalSearchEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("isglobalsearchenabled");
            }
        }
        [XmlIgnore]
        public bool? IsDataRestrictionEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("isdatarestrictionenabled");
            }
        }
        [XmlIgnore]
        public string IconOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("icon");
            }
        }
        [XmlIgnore]
        public bool? DisplayOnTimelineOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("displayontimeline");
            }
        }
        [XmlIgnore]
        public bool? CanBeCustomizedOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("canbecustomized");
            }
        }
        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("originatingproductid");
            }
        }
        [XmlIgnore]
        public Guid? BusinessModuleIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("businessmoduleid");
            }
        }
        [XmlIgnore]
        public bool? ExcludeFromDataMapsOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("excludefromdatamaps");
            }
        }
        [XmlIgnore]
        public bool? ExcludeFromDataDictionaryOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("excludefromdatadictionary");
            }
        }
        [XmlIgnore]
        public bool? IncludeInSearchAuditOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("includeinsearchaudit");
            }
        }
        [XmlIgnore]
        public bool? ExcludeFromWorkflowOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("excludefromworkflow");
            }
        }
        [XmlIgnore]
        public int? OwnershipTypeIdOldValue
        {
            get
            {
                return GetPreviousFieldValue<int?>("ownershiptypeid");
            }
        }
        [XmlIgnore]
        public bool? ExcludeFromSecurityOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("excludefromsecurity");
            }
        }
        [XmlIgnore]
        public bool? EnableResponsibleUserOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("enableresponsibleuser");
            }
        }
        [XmlIgnore]
        public bool? ValidForExportOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("validforexport");
            }
        }
        [XmlIgnore]
        public bool? SupportsMultipleDataFormsOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("supportsmultipledataforms");
            }
        }
        [XmlIgnore]
        public bool? PinToSelfEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("pintoselfenabled");
            }
        }
        [XmlIgnore]
        public bool? PinToAnotherEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("pintoanotherenabled");
            }
        }
        [XmlIgnore]
        public bool? IsLegitimateRelationshipEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("islegitimaterelationshipenabled");
            }
        }
        [XmlIgnore]
        public bool? ExcludeFromSAROldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("excludefromsar");
            }
        }
        [XmlIgnore]
        public bool? IsErrorManagementEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("iserrormanagementenabled");
            }
        }
        [XmlIgnore]
        public bool? SystemManagedOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("systemmanaged");
            }
        }
        [XmlIgnore]
        public bool? IsBulkEditEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("isbulkeditenabled");
            }
        }
        [XmlIgnore]
        public bool? IsMergeEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("ismergeenabled");
            }
        }
        [XmlIgnore]
        public bool? CascadeRecordTitleOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("cascaderecordtitle");
            }
        }
        [XmlIgnore]
        public bool? IsReleasedOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("isreleased");
            }
        }
        [XmlIgnore]
        public bool? CanTriggerTitleChangeOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("cantriggertitlechange");
            }
        }
        [XmlIgnore]
        public bool? InactiveOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("inactive");
            }
        }
        [XmlIgnore]
        public Guid? TitleFieldIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("titlefieldid");
            }
        }
        [XmlIgnore]
        public string DataFormsJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("dataformsjson");
            }
        }
        [XmlIgnore]
        public string DataViewsJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("dataviewsjson");
            }
        }
        [XmlIgnore]
        public string FieldsJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("fieldsjson");
            }
        }
        [XmlIgnore]
        public string ToolbarsJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("toolbarsjson");
            }
        }
        [XmlIgnore]
        public string OneToManyRelationshipsJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("onetomanyrelationshipsjson");
            }
        }
        [XmlIgnore]
        public string ManyToOneRelationshipsJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("manytoonerelationshipsjson");
            }
        }
        [XmlIgnore]
        public string IndirectChildRelationshipsJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("indirectchildrelationshipsjson");
            }
        }
        [XmlIgnore]
        public string IndirectParentRelationshipsJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("indirectparentrelationshipsjson");
            }
        }
        [XmlIgnore]
        public string PluginEventsJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("plugineventsjson");
            }
        }
        [XmlIgnore]
        public bool? ExcludeFromExternalApiOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("excludefromexternalapi");
            }
        }
        [XmlIgnore]
        public bool? DisplayWarningIfModificationsExistOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("displaywarningifmodificationsexist");
            }
        }
        [XmlIgnore]
        public bool? EnableAdvancedFilterOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("enableadvancedfilter");
            }
        }
        [XmlIgnore]
        public bool? AvailableForPathwaysOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("availableforpathways");
            }
        }
        [XmlIgnore]
        public string AdvancedFiltersJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("advancedfiltersjson");
            }
        }
        [XmlIgnore]
        public string BusinessObjectLabelOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("businessobjectlabel");
            }
        }
        [XmlIgnore]
        public bool? DisableOwnerPrePopulationOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("disableownerprepopulation");
            }
        }
        [XmlIgnore]
        public bool? CopyOwnerFromParentOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("copyownerfromparent");
            }
        }
        [XmlIgnore]
        public bool? CopyOwnerToChildrenOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("copyownertochildren");
            }
        }
        [XmlIgnore]
        public bool? IsDuplicateDetectionEnabledOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("isduplicatedetectionenabled");
            }
        }
        [XmlIgnore]
        public bool? DisplayFormInDrawerModeOldValue
        {
            get
            {
                return GetPreviousFieldValue<bool?>("displayformindrawermode");
            }
        }
        #endregion
        #region ShouldSerialize methods
        /// <summary>
        /// XmlSerializer calls a public ShouldSerialize method named after a property and skips the
        /// property when it returns false, so an unset flag is left out rather than written as nil.
        /// The methods below repeat this for the nullable flags, codes and ids; the string
        /// properties have no such method.
        /// </summary>
        public bool ShouldSerializeEnableMailMerge()
        {
            return EnableMailMerge.HasValue;
        }
        public bool ShouldSerializeEnableAuditing()
        {
            return EnableAuditing.HasValue;
        }
        public bool ShouldSerializeEnableViewAudit()
        {
            return EnableViewAudit.HasValue;
        }
        public bool ShouldSerializeEnableSharing()
        {
            return EnableSharing.HasValue;
        }
        public bool ShouldSerializeInternal()
        {
            return Internal.HasValue;
        }
        /// <summary>
        /// ObjectType has no ShouldSerialize method, so XmlSerializer writes it even when this code
        /// is null, in which case it reads as Unknown. Reading it back assigns Unknown, which the
        /// ObjectType setter ignores.
        /// </summary>
        public bool ShouldSerializeBusinessObjectType()
        {
            return BusinessObjectType.HasValue;
        }
        public bool ShouldSerializeSingularNameId()
        {
            return SingularNameId.HasValue;
        }
        public bool ShouldSerializePluralNameId()
        {
            return PluralNameId.HasValue;
        }
        public bool ShouldSerializeDescriptionId()
        {
            return DescriptionId.HasValue;
        }
        public bool ShouldSerializeTitleFieldRequired()
        {
            return TitleFieldRequired.HasValue;
        }
        public bool ShouldSerializeAvailableForFLS()
        {
            return AvailableForFLS.HasValue;
        }
        public bool ShouldSerializeRecentRecordEnabled()
        {
            return RecentRecordEnabled.HasValue;
        }
        public bool ShouldSerializeFavouriteRecordEnabled()
        {
            return FavouriteRecordEnabled.HasValue;
        }
        public bool ShouldSerializeValidForUpdate()
        {
            return ValidForUpdate.HasValue;
        }
        public bool ShouldSerializeAvailableOffline()
        {
            return AvailableOffline.HasValue;
        }
        public bool ShouldSerializeEncryptData()
        {
            return EncryptData.HasValue;
        }
        public bool ShouldSerializeIsTrackChangesEnabled()
        {
            return IsTrackChangesEnabled.HasValue;
        }
        public bool ShouldSerializeIsAdvancedSearchEnabled()
        {
            return IsAdvancedSearchEnabled.HasValue;
        }
        public bool ShouldSerializeIsGlobalSearchEnabled()
        {
            return IsGlobalSearchEnabled.HasValue;
        }
        public bool ShouldSerializeIsDataRestrictionEnabled()
        {
            return IsDataRestrictionEnabled.HasValue;
        }
        public bool ShouldSerializeDisplayOnTimeline()
        {
            return DisplayOnTimeline.HasValue;
        }
        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }
        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId.HasValue;
        }
        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }
        public bool ShouldSerializeExcludeFromDataMaps()
        {
            return ExcludeFromDataMaps.HasValue;
        }
        public bool ShouldSerializeExcludeFromDataDictionary()
        {
            return ExcludeFromDataDictionary.HasValue;
        }
        public bool ShouldSerializeIncludeInSearchAudit()
        {
            return IncludeInSearchAudit.HasValue;
        }
        public bool ShouldSerializeExcludeFromWorkflow()
        {
            return ExcludeFromWorkflow.HasValue;
        }
        /// <summary>
        /// The OwnershipType enum property is likewise written without a guard and reads as Unknown
        /// when this code is null.
        /// </summary>
        public bool ShouldSerializeOwnershipTypeId()
        {
            return OwnershipTypeId.HasValue;
        }
        public bool ShouldSerializeExcludeFromSecurity()
        {
            return ExcludeFromSecurity.HasValue;
        }
        public bool ShouldSerializeEnableResponsibleUser()
        {
            return EnableResponsibleUser.HasValue;
        }
        public bool ShouldSerializeValidForExport()
        {
            return ValidForExport.HasValue;
        }
        public bool ShouldSerializeSupportsMultipleDataForms()
        {
            return SupportsMultipleDataForms.HasValue;
        }
        public bool ShouldSerializePinToSelfEnabled()
        {
            return PinToSelfEnabled.HasValue;
        }
        public bool ShouldSerializePinToAnotherEnabled()
        {
            return PinToAnotherEnabled.HasValue;
        }
        public bool ShouldSerializeIsLegitimateRelationshipEnabled()
        {
            return IsLegitimateRelationshipEnabled.HasValue;
        }
        public bool ShouldSerializeExcludeFromSAR()
        {
            return ExcludeFromSAR.HasValue;
        }
        public bool ShouldSerializeIsErrorManagementEnabled()
        {
            return IsErrorManagementEnabled.HasValue;
        }
        public bool ShouldSerializeSystemManaged()
        {
            return SystemManaged.HasValue;
        }
        public bool ShouldSerializeIsBulkEditEnabled()
        {
            return IsBulkEditEnabled.HasValue;
        }
        public bool ShouldSerializeIsMergeEnabled()
        {
            return IsMergeEnabled.HasValue;
        }
        public bool ShouldSerializeCascadeRecordTitle()
        {
            return CascadeRecordTitle.HasValue;
        }
        public bool ShouldSerializeIsReleased()
        {
            return IsReleased.HasValue;
        }
        public bool ShouldSerializeCanTriggerTitleChange()
        {
            return CanTriggerTitleChange.HasValue;
        }
        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }
        public bool ShouldSerializeTitleFieldId()
        {
            return TitleFieldId.HasValue;
        }
        public bool ShouldSerializeExcludeFromExternalApi()
        {
            return ExcludeFromExternalApi.HasValue;
        }
        public bool ShouldSerializeDisplayWarningIfModificationsExist()
        {
            return DisplayWarningIfModificationsExist.HasValue;
        }
        public bool ShouldSerializeEnableAdvancedFilter()
        {
            return EnableAdvancedFilter.HasValue;
        }
        public bool ShouldSerializeAvailableForPathways()
        {
            return AvailableForPathways.HasValue;
        }
        public bool ShouldSerializeDisableOwnerPrePopulation()
        {
            return DisableOwnerPrePopulation.HasValue;
        }
        public bool ShouldSerializeCopyOwnerFromParent()
        {
            return CopyOwnerFromParent.HasValue;
        }
        public bool ShouldSerializeCopyOwnerToChildren()
        {
            return CopyOwnerToChildren.HasValue;
        }
        public bool ShouldSerializeIsDuplicateDetectionEnabled()
        {
            return IsDuplicateDetectionEnabled.HasValue;
        }
        public bool ShouldSerializeDisplayFormInDrawerMode()
        {
            return DisplayFormInDrawerMode.HasValue;
        }
        #endregion
        #region ReferenceFieldValueNames
        /// <summary>
        /// Display text for the singularnameid reference, stored by the base under that column key
        /// rather than as a column of its own. On create it is required when SingularNameId is null
        /// or Guid.Empty.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string SingularNameIdName
        {
            get
            {
                return GetReferenceFieldValueName("singularnameid");
            }
            set
            {
                SetReferenceFieldValueName("singularnameid", @value);
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string PluralNameIdName
        {
            get
            {
                return GetReferenceFieldValueName("pluralnameid");
            }
            set
            {
                SetReferenceFieldValueName("pluralnameid", @value);
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string DescriptionIdName
        {
            get
            {
                return GetReferenceFieldValueName("descriptionid");
            }
            set
            {
                SetReferenceFieldValueName("descriptionid", @value);
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string OriginatingProductIdName
        {
            get
            {
                return GetReferenceFieldValueName("originatingproductid");
            }
            set
            {
                SetReferenceFieldValueName("originatingproductid", @value);
            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessModuleIdName
        {
            get
            {
                return GetReferenceFieldValueName("businessmoduleid");
            }
            set
            {
                SetReferenceFieldValueName("businessmoduleid", @value);
            }
        }
        /// <summary>
        /// Uses a different base method from SingularNameIdHasChanged, so the id and its display
        /// text are tracked through separate calls.
        /// </summary>
        [XmlIgnore]
        public bool SingularNameIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("singularnameid");
            }
        }
        [XmlIgnore]
        public bool PluralNameIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("pluralnameid");
            }
        }
        [XmlIgnore]
        public bool DescriptionIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("descriptionid");
            }
        }
        [XmlIgnore]
        public bool OriginatingProductIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("originatingproductid");
            }
        }
        [XmlIgnore]
        public bool BusinessModuleIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("businessmoduleid");
            }
        }
        /// <summary>
        /// Display text as it was before the current edits, read through the base reference-name
        /// history for this key.
        /// </summary>
        [XmlIgnore]
        public string SingularNameIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("singularnameid");
            }
        }
        [XmlIgnore]
        public string PluralNameIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("pluralnameid");
            }
        }
        [XmlIgnore]
        public string DescriptionIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("descriptionid");
            }
        }
        [XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("originatingproductid");
            }
        }
        [XmlIgnore]
        public string BusinessModuleIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("businessmoduleid");
            }
        }
        /// <summary>
        /// Display text for the integer ownershiptypeid code. With formatted data the queries fetch
        /// option-set text into a column aliased ownershiptypeid_cwname.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string OwnershipTypeIdName
        {
            get
            {
                return GetReferenceFieldValueName("ownershiptypeid");
            }
            set
            {
                SetReferenceFieldValueName("ownershiptypeid", @value);
            }
        }
        /// <summary>
        /// Display text for the businessobjecttype code. The formatted queries fill the matching
        /// option-set text under the businessobjecttype_cwname alias.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessObjectTypeName
        {
            get
            {
                return GetReferenceFieldValueName("businessobjecttype");
            }
            set
            {
                SetReferenceFieldValueName("businessobjecttype", @value);
            }
        }
        #endregion
        #region Query
        /// <summary>
        /// Prepare the DataQuery for retriving BusinessObject using given id
        /// </summary>
        /// <param name="id"></param>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Starts from the plain column list with an empty And filter. The key condition is
            // added after the optional joins, so it applies on both branches.
            DataQuery query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;

            //Apply Filter
            query.Filter = new DataFilter(LogicalOperator.And);

            // With formatted data, the query gains the audit columns and the left joins that
            // supply display text. Left joins keep the row even when a referenced user, string,
            // product, module or option value is missing.
            if (includeFormattedData)
            {
                // Adds the wider list so createdby and modifiedby are selected next to the joined
                // user names.
                query.AddThisTableFields(GetAllFields());
                // Each DataField gives a source column, the alias of the joined table it comes
                // from, and an output alias. Here the joined user's fullname comes back as
                // createdby_cwname.
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                // Each of the three localized-string joins has its own alias, so singular name,
                // plural name and description each read their own simpletext.
                query.Fields.Add(new DataField("simpletext", "localizedstringsingularnameid", "singularnameid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringpluralnameid", "pluralnameid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringdescriptionid", "descriptionid_cwname"));
                // The product and module joins fetch the name column of the referenced row.
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));

                // These aliases must match the ones in the DataField entries above. systemuser is
                // joined twice, once per audit column, so each join needs a distinct alias.
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "singularnameid", JoinOperator.LeftJoin, "localizedstringsingularnameid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "pluralnameid", JoinOperator.LeftJoin, "localizedstringpluralnameid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "descriptionid", JoinOperator.LeftJoin, "localizedstringdescriptionid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                // Option-set text for the ownership type. The join to optionsetvalue is limited to
                // one option set by its id, then matched on numericcode equal to this table's
                // ownershiptypeid.
                query.Fields.Add(new DataField("text", "optionsetvalueownershiptypeid", "ownershiptypeid_cwname"));
                // The relationship returned by AddFilteredRelationship takes the extra field
                // match. Without AddFieldJoin, every value of that option set would join to each
                // row.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueownershiptypeid", "optionsetid", JoinOperator.LeftJoin, new Guid("78d0adcf-d653-4c9e-bbc2-00785fa79fa5"))
.AddFieldJoin("numericcode", DatabaseTableName, "ownershiptypeid");
                // Same pattern for the business object type code, against a different option set,
                // with output as businessobjecttype_cwname.
                query.Fields.Add(new DataField("text", "optionsetvaluebusinessobjecttype", "businessobjecttype_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluebusinessobjecttype", "optionsetid", JoinOperator.LeftJoin, new Guid("59d12f1c-45d3-4e3e-8a24-8eb6c932ea2c"))
.AddFieldJoin("numericcode", DatabaseTableName, "businessobjecttype");
            }
            // Limits the result to the row whose key equals id. There is no inactive filter, so an
            // inactive record is still returned by id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
            return query;
        }
        /// <summary>
        /// Prepare the DataQuery for retriving multiple BusinessObject
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            // Parameterless variant with plain columns, an empty And filter, and no conditions,
            // ordering or paging. It matches every row, inactive ones included, and leaves
            // narrowing to the caller.
            DataQuery query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;

            //Apply Filter
            query.Filter = new DataFilter(LogicalOperator.And);

            return query;
        }
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Request-driven variant. It selects the wider column list, excludes inactive rows,
            // optionally adds display joins, then applies ordering, paging, sort options and
            // search from the request, in that order.
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;

            //Apply Filter
            query.Filter = new DataFilter(LogicalOperator.And);

            // This condition sits on the top-level And filter, so it also constrains any search
            // added below. A search can never return an inactive record.
            query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false, null);

            // GetValueOrDefault reads a null IncludeFormattedData as no joins. The joins match
            // those in RetriveByIdQuery, except that GetAllFields is already the base column list
            // here.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringsingularnameid", "singularnameid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringpluralnameid", "pluralnameid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringdescriptionid", "descriptionid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));

                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "singularnameid", JoinOperator.LeftJoin, "localizedstringsingularnameid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "pluralnameid", JoinOperator.LeftJoin, "localizedstringpluralnameid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "descriptionid", JoinOperator.LeftJoin, "localizedstringdescriptionid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                query.Fields.Add(new DataField("text", "optionsetvalueownershiptypeid", "ownershiptypeid_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueownershiptypeid", "optionsetid", JoinOperator.LeftJoin, new Guid("78d0adcf-d653-4c9e-bbc2-00785fa79fa5"))
.AddFieldJoin("numericcode", DatabaseTableName, "ownershiptypeid");
                query.Fields.Add(new DataField("text", "optionsetvaluebusinessobjecttype", "businessobjecttype_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluebusinessobjecttype", "optionsetid", JoinOperator.LeftJoin, new Guid("59d12f1c-45d3-4e3e-8a24-8eb6c932ea2c"))
.AddFieldJoin("numericcode", DatabaseTableName, "businessobjecttype");
            }
            // Default order by proper-case name. It is discarded below when the request supplies
            // its own sort options.
            query.AddThisTableOrder("propercasename", SortOrder.Ascending);
            //Filter for paging
            if (request.UsePaging)
            {
                // Precondition: when UsePaging is true, PageNumber and RecordsPerPage must both
                // have values, because Nullable.Value throws InvalidOperationException otherwise.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            //Apply sorting
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Sort options from the caller replace the default instead of adding to it. For a
                // request sorting by name descending, the final order is name descending, then
                // businessobjectid ascending.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // Appending the key in every case gives a total order, so rows with equal sort values
            // keep a stable position across pages. With no sort options, the order is
            // propercasename, then businessobjectid.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            //Apply search
            if (request.SearchBy.IsNotEmpty())
            {
                DataFilter filter;

                // Adds a nested Or filter under the top-level And: the row must be active, and its
                // Name or its BusinessObjectLabel must contain the search text. For the search
                // 'case', a row named 'casenote' matches whatever its label holds.
                filter = query.Filter.AddFilter(LogicalOperator.Or);
                filter.AddCondition(query.TableAlias, "Name", ConditionOperatorType.Contains, request.SearchBy);
                filter.AddCondition(query.TableAlias, "BusinessObjectLabel", ConditionOperatorType.Contains, request.SearchBy);
            }

            return query;
        }
        #endregion
        #region Validation
        /// <summary>
        /// Checks each free-text column against its limit: 45 for Name, 2000 for HelpTopicLink, 128
        /// each for the key, title and proper-case names, 256 for Icon and 200 for
        /// BusinessObjectLabel. Both validation methods call it last, after adjusting values.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 45);
            ParameterHandler.ThrowIfMaxLengthExceed(HelpTopicLink, "HelpTopicLink", "Validation", 2000);
            ParameterHandler.ThrowIfMaxLengthExceed(PrimaryKeyFieldName, "PrimaryKeyFieldName", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(TitleFieldName, "TitleFieldName", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(ProperCaseName, "ProperCaseName", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(Icon, "Icon", "Validation", 256);
            ParameterHandler.ThrowIfMaxLengthExceed(BusinessObjectLabel, "BusinessObjectLabel", "Validation", 200);
        }
        #endregion
        #region Custom methods
        /// <summary>
        /// DataContractSerializer builds the object without running a constructor, so the base
        /// table and key names would be unset. This callback restores them before member values are
        /// read.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion Custom methods
        #endregion Methods

        #region Custom Methods
        /// <summary>
        /// Enum view of the BusinessObjectType code. A null code reads as Unknown, and a stored
        /// code that matches no member is cast through unchanged rather than mapped to Unknown.
        /// </summary>
        public BusinessObjectType ObjectType
        {
            get
            {
                if (BusinessObjectType.HasValue)
                    return (BusinessObjectType)BusinessObjectType.Value;
                else
                    return Enums.BusinessObjectType.Unknown;
            }
            set
            {
                // Assigning Unknown is ignored, so this property cannot clear the code: an object
                // typed ReferenceData stays ReferenceData. To clear it, set BusinessObjectType to
                // null.
                if (value != Enums.BusinessObjectType.Unknown)
                    BusinessObjectType = (int)value;
            }
        }
        /// <summary>
        /// Enum view of OwnershipTypeId. A null code reads as Unknown, and ValidateForCreate relies
        /// on that when it decides on sharing.
        /// </summary>
        public OwnershipType OwnershipType
        {
            get
            {
                if (OwnershipTypeId.HasValue)
                    return (OwnershipType)OwnershipTypeId.Value;
                else
                    return Enums.OwnershipType.Unknown;
            }
            set
            {
                // Same Unknown guard as ObjectType: assigning Unknown leaves OwnershipTypeId
                // unchanged.
                if (value != Enums.OwnershipType.Unknown)
                    OwnershipTypeId = (int)value;
            }
        }
        /// <summary>
        /// Returns the ProperCaseName value if it’s exactly the same as the Name value (ignoring the case). Otherwise, it returns the Name value with the first character in upper case .
        /// </summary>
        internal string DBObjectName
        {
            // Both Name and ProperCaseName must be set, because the comparison and the Substring
            // calls run on them directly.
            get
            {
                // Example: Name 'casenote' and ProperCaseName 'CaseNote' are equal ignoring case,
                // so 'CaseNote' is returned. With ProperCaseName 'Notes', the result is
                // 'Casenote': only the first character of Name is upper-cased, using the current
                // culture.
                if (!ProperCaseName.Equals(Name, StringComparison.InvariantCultureIgnoreCase))
                    return Name.Substring(0, 1).ToUpper() + Name.Substring(1);
                else
                    return ProperCaseName;
            }
        }

        /// <summary>
        /// Reports name, primarykeyfieldname and propercasename as not updatable. The match ignores
        /// case, so 'Name' and 'NAME' are refused too.
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {
            if (new string[] { "name", "primarykeyfieldname", "propercasename" }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
                return false;

            // Every other column follows the base rule.
            return base.IsValidForUpdate(field);
        }
        /// <summary>
        /// False only for MultiResponse objects. Unknown and every other type count as valid.
        /// </summary>
        internal bool IsValidForSplashScreen
        {
            get
            {
                if (this.ObjectType == Enums.BusinessObjectType.MultiResponse)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Runs the base checks, rejects missing or malformed required values, overwrites dependent
        /// flags so the stored combination is consistent, and checks lengths last. Later steps can
        /// undo earlier ones: a team-owned ReferenceData object with TitleFieldRequired true still
        /// ends with sharing, pinning and recent records off.
        /// </summary>
        internal override void ValidateForCreate()
        {
            // Base validation runs first, so its exceptions come before any of the checks below.
            base.ValidateForCreate();

            ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
            // The typeof argument resolves to the enum type, not to the int? property of the same
            // name, so the raw code is checked against the enum's members.
            ParameterHandler.ThrowIfInValidEnumValue(BusinessObjectType, "BusinessObjectType", "Validation", typeof(BusinessObjectType));
            // Either an existing localized string id or new text must be supplied; the text is
            // required only when the id is null or Guid.Empty. The plural name and description
            // follow the same rule.
            if (SingularNameId == null || SingularNameId == Guid.Empty)
                ParameterHandler.ThrowIfEmpty(SingularNameIdName, "SingularName", "Validation");
            if (PluralNameId == null || PluralNameId == Guid.Empty)
                ParameterHandler.ThrowIfEmpty(PluralNameIdName, "PluralName", "Validation");
            if (DescriptionId == null || DescriptionId == Guid.Empty)
                ParameterHandler.ThrowIfEmpty(DescriptionIdName, "Description", "Validation");

            // Besides being non-empty, Name must pass the database object name check.
            ParameterHandler.ThrowIfNotValidDBObjectName(Name, "Name", "Validation");



            // OwnershipType reads as Unknown when the code is null, so a record without an
            // ownership type also gets sharing turned off.
            if (this.OwnershipType != OwnershipType.TeamBased)
            {
                this.EnableSharing = false;
            }

            // A null TitleFieldRequired counts as false, so recent records and pinning stay off
            // unless it is explicitly true.
            if (!TitleFieldRequired.GetValueOrDefault())
            {
                this.RecentRecordEnabled = false;
                this.PinToAnotherEnabled = false;
                this.PinToSelfEnabled = false;
            }
            // Bulk edit is switched off for these three types, whatever the caller sent.
            if (ObjectType == Enums.BusinessObjectType.MultiResponse || ObjectType == Enums.BusinessObjectType.MultiSelectMultiLookup
                || ObjectType == Enums.BusinessObjectType.SystemMetadata)
            {
                this.IsBulkEditEnabled = false;
            }

            // Reference data gets a fixed profile: feature flags off, and exclusion from workflow
            // and SAR on, overriding any caller values.
            if (ObjectType == Enums.BusinessObjectType.ReferenceData)
            {
                this.EnableSharing = false;
                this.EnableViewAudit = false;
                this.PinToAnotherEnabled = false;
                this.PinToSelfEnabled = false;
                this.IsGlobalSearchEnabled = false;
                this.DisplayOnTimeline = false;
                this.EnableMailMerge = false;
                this.EncryptData = false;
                this.AvailableForFLS = false;
                this.IsDataRestrictionEnabled = false;
                this.RecentRecordEnabled = false;
                this.ExcludeFromWorkflow = true;
                this.ExcludeFromSAR = true;
            }
            // Sets per-type icons, replacing any supplied Icon, and clears ValidForUpdate for
            // MultiSelectMultiLookup. SetupData and BusinessData keep their values, as do unlisted
            // types such as MultiResponse, SystemMetadata and Unknown.
            switch (ObjectType)
            {
                case Enums.BusinessObjectType.ReferenceData:
                    this.Icon = "Imgs_referencedata.png";
                    break;
                case Enums.BusinessObjectType.Assessment:
                    this.Icon = "Imgs_assessment.png";
                    break;
                case Enums.BusinessObjectType.Attachment:
                    this.Icon = "Imgs_attachment.png";
                    break;
                case Enums.BusinessObjectType.CaseNoteActivity:
                    this.Icon = "Imgs_casenote.png";
                    break;
                case Enums.BusinessObjectType.MultiSelectMultiLookup:
                    this.ValidForUpdate = false;
                    break;
                case Enums.BusinessObjectType.SetupData:
                    break;
                case Enums.BusinessObjectType.BusinessData:
                    break;
            }

            // Runs after the icon assignment, so a replaced Icon is length-checked too.
            ValidateMaxLength();
        }
        /// <summary>
        /// Unlike create, these adjustments run only when the related column changed in this edit,
        /// so flags already stored are left as they are.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();

            // Example: changing TitleFieldRequired from true to false clears the recent-record and
            // pin flags, while changing it from false to true leaves them as sent.
            if (this.TitleFieldRequiredHasChanged)
            {
                if (!this.TitleFieldRequired.GetValueOrDefault())
                {
                    this.RecentRecordEnabled = false;
                    this.PinToAnotherEnabled = false;
                    this.PinToSelfEnabled = false;
                }
            }
            // An edit that changes ValidForUpdate to false or null is turned back to true, so this
            // method never leaves it false. Only create sets it false, for MultiSelectMultiLookup.
            if (this.ValidForUpdateHasChanged)
            {
                if (!this.ValidForUpdate.GetValueOrDefault())
                {
                    this.ValidForUpdate = true;
                }
            }
            // Lengths are checked after the flag adjustments, as on create.
            ValidateMaxLength();
        }
        /// <summary>
        /// Applies type-based defaults and only ever sets flags to true. With ObjectType Unknown
        /// nothing changes, so it must run after the type is assigned. It neither validates nor
        /// checks lengths.
        /// </summary>
        internal void SetDefaultValues()
        {
            // System metadata is marked exportable and excluded from the data dictionary, data
            // maps, SAR and workflow.
            if (ObjectType == Enums.BusinessObjectType.SystemMetadata)
            {
                this.ValidForExport = true;
                this.ExcludeFromDataDictionary = true;
                this.ExcludeFromDataMaps = true;
                this.ExcludeFromSAR = true;
                this.ExcludeFromWorkflow = true;
            }
            // Attachment, MultiResponse and MultiSelectMultiLookup are excluded from workflow.
            // SystemMetadata already got this exclusion above.
            if (ObjectType == Enums.BusinessObjectType.Attachment
                || ObjectType == Enums.BusinessObjectType.MultiResponse
                || ObjectType == Enums.BusinessObjectType.MultiSelectMultiLookup)
            {
                this.ExcludeFromWorkflow = true;
            }
            // Reference data and attachments open their forms in drawer mode, so an Attachment
            // ends with both the workflow exclusion and this flag.
            if (ObjectType == Enums.BusinessObjectType.ReferenceData
                || ObjectType == Enums.BusinessObjectType.Attachment)
            {
                this.DisplayFormInDrawerMode = true;
            }
        }
        #endregion Custom Methods
    }
}
