/*
 * Typed BusinessData wrapper over the same documentcategory table and key that DocumentCategory
 * caches. Each column is a property that reads and writes the base store under its lowercase name.
 * Every column has a Previous getter and a HasChanged flag delegated to the base class, and
 * dataformbannerid also has a display-name pair. GetFieldNames is the shared column list: these
 * query builders use it and DocumentCategory borrows it for its own queries, so changing it
 * changes what both classes fetch. DocumentCategory.ToBusinessData fills an instance of this class
 * through the indexer.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DocumentCategoryRecord : BusinessData
    {
        public const string DatabaseTableName = "documentcategory";
        public const string DatabasePrimaryKeyName = "documentcategoryid";
        /// <summary>
        /// Same value as DocumentCategory.PrimaryFieldName; Category and its Previous and
        /// HasChanged companions use this constant instead of a literal.
        /// </summary>
        public const string PrimaryFieldName = "category";

        public static class Fields
        {
            /// <summary>
            /// Lookup keys for callers; they are static readonly, so they are not usable as switch
            /// labels, and Inactive has a key here but no typed property.
            /// </summary>
            public static readonly string AssessmentIdFieldName = "assessmentidfieldname";
            public static readonly string AutoSynchronizeSections = "autosynchronizesections";
            public static readonly string AvailableInDocumentView = "availableindocumentview";
            public static readonly string Category = "category";
            public static readonly string Code = "code";
            public static readonly string DataFormBannerId = "dataformbannerid";
            public static readonly string EntityName = "entityname";
            public static readonly string FormHistoryEnabled = "formhistoryenabled";
            public static readonly string Inactive = "inactive";
            public static readonly string MasterIdFieldName = "masteridfieldname";
            public static readonly string ParentIdFieldName = "parentidfieldname";
            public static readonly string ShowQuestionInformation = "showquestioninformation";
            public static readonly string ShowSectionCompleteFlag = "showsectioncompleteflag";
            public static readonly string SingleDataEntryEnabled = "singledataentryenabled";
            public static readonly string TitleFieldName = "titlefieldname";
        }

        public static string[] GetFieldNames()
        {
            // A new array on each call with sixteen names: the fourteen columns that have typed
            // properties, the primary key, and validforexport, which has neither a typed property
            // nor a Fields entry.
            return new string[]{"assessmentidfieldname", "autosynchronizesections", "availableindocumentview", PrimaryFieldName, "code", "dataformbannerid", DatabasePrimaryKeyName, "entityname", "formhistoryenabled", "masteridfieldname", "parentidfieldname", "showquestioninformation", "showsectioncompleteflag", "singledataentryenabled", "titlefieldname", "validforexport"};
        }

        /// <summary>
        /// Hands the table and key to BusinessData; DocumentCategory passes the same pair to its
        /// own base.
        /// </summary>
        public DocumentCategoryRecord() : base(DatabaseTableName, DatabasePrimaryKeyName){}

        [IgnoreDataMember]
        public string AssessmentIdFieldName
        {
            // The getter goes through GetFieldValue and the setter through the indexer, both under
            // the same key; IgnoreDataMember keeps it out of data-contract serialization.
            get { return GetFieldValue<string>("assessmentidfieldname"); }
            set { this["assessmentidfieldname"] = value; }
        }

        [IgnoreDataMember]
        public bool? AutoSynchronizeSections
        {
            // bool? columns stay null when no value is stored, so callers must treat null apart
            // from false.
            get { return GetFieldValue<bool?>("autosynchronizesections"); }
            set { this["autosynchronizesections"] = value; }
        }

        [IgnoreDataMember]
        public bool? AvailableInDocumentView
        {
            get { return GetFieldValue<bool?>("availableindocumentview"); }
            set { this["availableindocumentview"] = value; }
        }

        [IgnoreDataMember]
        public string Category
        {
            // Reads and writes under PrimaryFieldName, the same column that
            // DocumentCategory.SetValue matches on.
            get { return GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }

        [IgnoreDataMember]
        public string Code
        {
            get { return GetFieldValue<string>("code"); }
            set { this["code"] = value; }
        }

        [IgnoreDataMember]
        public Guid? DataFormBannerId
        {
            // The Guid column goes through GetGuidValue instead of GetFieldValue, unlike the
            // string and bool? columns.
            get { return GetGuidValue("dataformbannerid"); }
            set { this["dataformbannerid"] = value; }
        }

        [IgnoreDataMember]
        public string EntityName
        {
            get { return GetFieldValue<string>("entityname"); }
            set { this["entityname"] = value; }
        }

        [IgnoreDataMember]
        public bool? FormHistoryEnabled
        {
            get { return GetFieldValue<bool?>("formhistoryenabled"); }
            set { this["formhistoryenabled"] = value; }
        }

        [IgnoreDataMember]
        public string MasterIdFieldName
        {
            get { return GetFieldValue<string>("masteridfieldname"); }
            set { this["masteridfieldname"] = value; }
        }

        [IgnoreDataMember]
        public string ParentIdFieldName
        {
            get { return GetFieldValue<string>("parentidfieldname"); }
            set { this["parentidfieldname"] = value; }
        }

        [IgnoreDataMember]
        public bool? ShowQuestionInformation
        {
            get { return GetFieldValue<bool?>("showquestioninformation"); }
            set { this["showquestioninformation"] = value; }
        }

        [IgnoreDataMember]
        public bool? ShowSectionCompleteFlag
        {
            get { return GetFieldValue<bool?>("showsectioncompleteflag"); }
            set { this["showsectioncompleteflag"] = value; }
        }

        [IgnoreDataMember]
        public bool? SingleDataEntryEnabled
        {
            get { return GetFieldValue<bool?>("singledataentryenabled"); }
            set { this["singledataentryenabled"] = value; }
        }

        [IgnoreDataMember]
        public string TitleFieldName
        {
            get { return GetFieldValue<string>("titlefieldname"); }
            set { this["titlefieldname"] = value; }
        }

        [IgnoreDataMember]
        public string DataFormBannerIdName
        {
            // Display name for the dataformbannerid reference, the only reference column in this
            // record, stored apart from the Guid under the same column key.
            get { return GetReferenceFieldValueName("dataformbannerid"); }
            set { SetReferenceFieldValueName("dataformbannerid", value); }
        }


        public string PreviousAssessmentIdFieldName
        { 
            // Previous getters mirror the live property types and ask the base class for the
            // column's value before the current change.
            get { return GetPreviousFieldValue<string>("assessmentidfieldname"); } 
        }

        public bool? PreviousAutoSynchronizeSections
        { 
            get { return GetPreviousFieldValue<bool?>("autosynchronizesections"); } 
        }

        public bool? PreviousAvailableInDocumentView
        { 
            get { return GetPreviousFieldValue<bool?>("availableindocumentview"); } 
        }

        public string PreviousCategory
        { 
            // Tied to PrimaryFieldName like Category, so the three category members move together
            // if the constant changes.
            get { return GetPreviousFieldValue<string>(PrimaryFieldName); } 
        }

        public string PreviousCode
        { 
            get { return GetPreviousFieldValue<string>("code"); } 
        }

        public Guid? PreviousDataFormBannerId
        { 
            // The Guid column again uses the Guid-specific base reader for its previous value.
            get { return GetPreviousGuidValue("dataformbannerid"); } 
        }

        public string PreviousDataFormBannerIdName 
        { 
            // Previous display name of the banner reference, read from the base class under the
            // Guid's column key.
            get { return GetPreviousReferenceFieldValueName("dataformbannerid"); } 
        }

        public string PreviousEntityName
        { 
            get { return GetPreviousFieldValue<string>("entityname"); } 
        }

        public bool? PreviousFormHistoryEnabled
        { 
            get { return GetPreviousFieldValue<bool?>("formhistoryenabled"); } 
        }

        public string PreviousMasterIdFieldName
        { 
            get { return GetPreviousFieldValue<string>("masteridfieldname"); } 
        }

        public string PreviousParentIdFieldName
        { 
            get { return GetPreviousFieldValue<string>("parentidfieldname"); } 
        }

        public bool? PreviousShowQuestionInformation
        { 
            get { return GetPreviousFieldValue<bool?>("showquestioninformation"); } 
        }

        public bool? PreviousShowSectionCompleteFlag
        { 
            get { return GetPreviousFieldValue<bool?>("showsectioncompleteflag"); } 
        }

        public bool? PreviousSingleDataEntryEnabled
        { 
            get { return GetPreviousFieldValue<bool?>("singledataentryenabled"); } 
        }

        public string PreviousTitleFieldName
        { 
            get { return GetPreviousFieldValue<string>("titlefieldname"); } 
        }

        public bool AssessmentIdFieldNameHasChanged
        { 
            // HasChanged flags pair with the Previous getters; each passes the same key as its
            // live property, so renaming a column means updating all three.
            get { return HasChanged("assessmentidfieldname"); } 
        }

        public bool AutoSynchronizeSectionsHasChanged
        { 
            get { return HasChanged("autosynchronizesections"); } 
        }

        public bool AvailableInDocumentViewHasChanged
        { 
            get { return HasChanged("availableindocumentview"); } 
        }

        public bool CategoryHasChanged
        { 
            // Uses PrimaryFieldName like Category and PreviousCategory, keeping all three tied to
            // one constant.
            get { return HasChanged(PrimaryFieldName); } 
        }

        public bool CodeHasChanged
        { 
            get { return HasChanged("code"); } 
        }

        public bool DataFormBannerIdHasChanged
        { 
            // Reports a change of the banner Guid only; the display name has no flag of its own
            // here.
            get { return HasChanged("dataformbannerid"); } 
        }

        public bool EntityNameHasChanged
        { 
            get { return HasChanged("entityname"); } 
        }

        public bool FormHistoryEnabledHasChanged
        { 
            get { return HasChanged("formhistoryenabled"); } 
        }

        public bool MasterIdFieldNameHasChanged
        { 
            get { return HasChanged("masteridfieldname"); } 
        }

        public bool ParentIdFieldNameHasChanged
        { 
            get { return HasChanged("parentidfieldname"); } 
        }

        public bool ShowQuestionInformationHasChanged
        { 
            get { return HasChanged("showquestioninformation"); } 
        }

        public bool ShowSectionCompleteFlagHasChanged
        { 
            get { return HasChanged("showsectioncompleteflag"); } 
        }

        public bool SingleDataEntryEnabledHasChanged
        { 
            get { return HasChanged("singledataentryenabled"); } 
        }

        public bool TitleFieldNameHasChanged
        { 
            get { return HasChanged("titlefieldname"); } 
        }

        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // Builds an And filter with one equality on the primary key; passing fields narrows
            // the columns, e.g. RetriveByIdQuery(id, true, "code", "category") requests just those
            // two, with display-name data.
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter( Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // includeFormattedData becomes IncludeDisplayNameData; the full GetFieldNames list is
            // requested, validforexport included.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // Adds no condition, so unlike DocumentCategory.RetrieveMultipleQuery it does not
            // filter on inactive.
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }
    }
}
