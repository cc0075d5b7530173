/*
 * Holds the businessobject table's column names as shared strings, together with the aliases for
 * joined display names and the maximum lengths of several text columns and aliases. Other code can
 * then build queries and checks without repeating literals. The _cwname entries follow the same
 * alias pattern that BusinessObjectPrivilegeRecord uses for its joined display columns.
 */
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Holds no state. Every member is static readonly rather than const, so each value is fixed
    /// when the type initializes and cannot be used where C# needs a compile-time constant, such as
    /// attribute arguments or switch case labels.
    /// </summary>
    public static class BusinessObjectProperties
    {
        /// <summary>
        /// The key name here is the same string that BusinessObjectPrivilegeRecord stores as its
        /// businessobjectid reference and joins businessobject on.
        /// </summary>
        public static readonly string DatabaseTableName = "businessobject";
        public static readonly string DatabasePrimaryKeyName = "businessobjectid";
        /// <summary>
        /// PrimaryFieldName and ProperCaseName hold the same string. propercasename is also the
        /// column BusinessObjectPrivilegeRecord reads for its businessobjectid_cwname display
        /// value.
        /// </summary>
        public static readonly string PrimaryFieldName = "propercasename";
        /// <summary>
        /// Name is a separate column from propercasename and has the shorter limit below, 45
        /// against 128.
        /// </summary>
        public static readonly string Name = "name";
        public static readonly string EnableMailMerge = "enablemailmerge";
        public static readonly string EnableAuditing = "enableauditing";
        public static readonly string EnableViewAudit = "enableviewaudit";
        public static readonly string EnableSharing = "enablesharing";
        public static readonly string HelpTopicLink = "helptopiclink";
        public static readonly string Internal = "internal";
        public static readonly string BusinessObjectType = "businessobjecttype";
        /// <summary>
        /// SingularNameId, PluralNameId and DescriptionId each have a _cwname counterpart further
        /// down, whose length limit is 4000.
        /// </summary>
        public static readonly string SingularNameId = "singularnameid";
        public static readonly string PluralNameId = "pluralnameid";
        public static readonly string DescriptionId = "descriptionid";
        public static readonly string PrimaryKeyFieldName = "primarykeyfieldname";
        public static readonly string TitleFieldName = "titlefieldname";
        public static readonly string ProperCaseName = "propercasename";
        public static readonly string TitleFieldRequired = "titlefieldrequired";
        public static readonly string AvailableForFLS = "availableforfls";
        public static readonly string RecentRecordEnabled = "recentrecordenabled";
        public static readonly string FavouriteRecordEnabled = "favouriterecordenabled";
        public static readonly string ValidForUpdate = "validforupdate";
        public static readonly string AvailableOffline = "availableoffline";
        public static readonly string EncryptData = "encryptdata";
        public static readonly string IsTrackChangesEnabled = "istrackchangesenabled";
        public static readonly string IsAdvancedSearchEnabled = "isadvancedsearchenabled";
        public static readonly string IsGlobalSearchEnabled = "isglobalsearchenabled";
        public static readonly string IsDataRestrictionEnabled = "isdatarestrictionenabled";
        public static readonly string Icon = "icon";
        public static readonly string DisplayOnTimeline = "displayontimeline";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string BusinessModuleId = "businessmoduleid";
        public static readonly string ExcludeFromDataMaps = "excludefromdatamaps";
        public static readonly string ExcludeFromDataDictionary = "excludefromdatadictionary";
        public static readonly string IncludeInSearchAudit = "includeinsearchaudit";
        public static readonly string ExcludeFromWorkflow = "excludefromworkflow";
        public static readonly string OwnershipTypeId = "ownershiptypeid";
        public static readonly string ExcludeFromSecurity = "excludefromsecurity";
        public static readonly string EnableResponsibleUser = "enableresponsibleuser";
        public static readonly string ValidForExport = "validforexport";
        public static readonly string SupportsMultipleDataForms = "supportsmultipledataforms";
        public static readonly string PinToSelfEnabled = "pintoselfenabled";
        public static readonly string PinToAnotherEnabled = "pintoanotherenabled";
        public static readonly string IsLegitimateRelationshipEnabled = "islegitimaterelationshipenabled";
        public static readonly string ExcludeFromSAR = "excludefromsar";
        public static readonly string IsErrorManagementEnabled = "iserrormanagementenabled";
        public static readonly string SystemManaged = "systemmanaged";
        public static readonly string IsBulkEditEnabled = "isbulkeditenabled";
        public static readonly string IsMergeEnabled = "ismergeenabled";
        public static readonly string CascadeRecordTitle = "cascaderecordtitle";
        public static readonly string IsReleased = "isreleased";
        public static readonly string CanTriggerTitleChange = "cantriggertitlechange";
        public static readonly string TitleFieldId = "titlefieldid";
        /// <summary>
        /// The JSON-suffixed entries here are plain column names; nothing in this class parses or
        /// checks what those columns contain.
        /// </summary>
        public static readonly string DataFormsJson = "dataformsjson";
        public static readonly string DataViewsJson = "dataviewsjson";
        public static readonly string FieldsJson = "fieldsjson";
        public static readonly string ToolbarsJson = "toolbarsjson";
        public static readonly string OneToManyRelationshipsJson  = "onetomanyrelationshipsjson";
        public static readonly string ManyToOneRelationshipsJson = "manytoonerelationshipsjson";
        public static readonly string IndirectChildRelationshipsJson = "indirectchildrelationshipsjson";
        public static readonly string IndirectParentRelationshipsJson = "indirectparentrelationshipsjson";
        public static readonly string PluginEventsJson = "plugineventsjson";
		public static readonly string ExcludeFromExternalApi = "excludefromexternalapi";
		public static readonly string DisplayWarningIfModificationsExist = "displaywarningifmodificationsexist";
		public static readonly string EnableAdvancedFilter = "enableadvancedfilter";
		public static readonly string AvailableForPathways = "availableforpathways";
		public static readonly string AdvancedFiltersJson = "advancedfiltersjson";
        public static readonly string BusinessObjectLabel = "businessobjectlabel";
        public static readonly string DisableOwnerPrePopulation = "disableownerprepopulation";
        public static readonly string CopyOwnerFromParent = "copyownerfromparent";
        public static readonly string CopyOwnerToChildren = "copyownertochildren";
        public static readonly string IsDuplicateDetectionEnabled = "isduplicatedetectionenabled";
        public static readonly string DisplayFormInDrawerMode = "displayformindrawermode";

        /// <summary>
        /// These are query aliases, not table columns: each is a referencing column name plus
        /// _cwname, the name under which a query returns the joined record's display name, for
        /// example originatingproductid_cwname.
        /// </summary>
        public static readonly string SingularNameIdName = "singularnameid_cwname";
        public static readonly string PluralNameIdName = "pluralnameid_cwname";
        public static readonly string DescriptionIdName = "descriptionid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly string OwnershipTypeIdName = "ownershiptypeid_cwname";
        public static readonly string BusinessObjectTypeName = "businessobjecttype_cwname";

        /// <summary>
        /// Maximum lengths for text columns and display aliases. Nothing in this class enforces
        /// them, so code writing these values must check against them itself.
        /// </summary>
        public static readonly int Name_MaxLength = 45;
        public static readonly int HelpTopicLink_MaxLength = 2000;
        public static readonly int PrimaryKeyFieldName_MaxLength = 128;
        public static readonly int TitleFieldName_MaxLength = 128;
        public static readonly int ProperCaseName_MaxLength = 128;
        public static readonly int Icon_MaxLength = 256;
        public static readonly int BusinessObjectLabel_MaxLength = 200;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        /// <summary>
        /// The three 4000 limits belong to the _cwname display aliases, not to the id columns those
        /// aliases resolve.
        /// </summary>
        public static readonly int SingularNameIdName_MaxLength = 4000;
        public static readonly int PluralNameIdName_MaxLength = 4000;
        public static readonly int DescriptionIdName_MaxLength = 4000;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
