/*
 * Represents one row of the "assessmentprintrecord" table on top of BusinessData. Each column
 * value lives in the base class's string-keyed indexer, and the typed properties read and write
 * that indexer. The Previous and HasChanged properties expose the earlier value of a column and
 * whether it has changed, both through base-class helpers. The static and override query builders
 * turn a primary key, or nothing at all, into a DataQuery whose column list comes from
 * GetFieldNames. File, FileName, FileSize and FileExtension are plain auto-properties outside the
 * indexer, and they are the only members this class marks for data contract serialization.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// SystemEntities.AssessmentPrintRecord class, inherits BusinessData
    /// </summary>
    [DataContract]
    public class AssessmentPrintRecord : BusinessData
    {
        #region Constants and Fields

        /// <summary>
        /// The new modifier hides the base constant of the same name; both the constructor and the
        /// query builders use this table name.
        /// </summary>
        public new const string DatabaseTableName = "assessmentprintrecord";
        public new const string DatabasePrimaryKeyName = "assessmentprintrecordid";
        public const string PrimaryFieldName = "title";
        /// <summary>
        /// Column names as strings. The typed properties below repeat these literals instead of
        /// using the constants, so renaming a column means editing both places.
        /// </summary>
        public static class Fields
        {
            public static readonly string AssessmentId = "assessmentid";
            public static readonly string AssessmentSectionId = "assessmentsectionid";
            public static readonly string Comments = "comments";
            public static readonly string FileId = "fileid";
            public static readonly string Inactive = "inactive";
            public static readonly string PrintAuditOnly = "printauditonly";
            public static readonly string PrintTemplateName = "printtemplatename";
            public static readonly string Title = "title";
        }
        /// <summary>
        /// Returns a new 15-entry array on every call, so callers may modify it. Besides the typed
        /// columns it lists the primary key and the columns that have no typed property here:
        /// assessmentidname, assessmentidtablename, createdby, createdon, ownerid and
        /// owningbusinessunitid.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new [] 
            {
                Fields.AssessmentId,
                "assessmentidname",
                "assessmentidtablename",
                DatabasePrimaryKeyName,
                Fields.AssessmentSectionId,
                Fields.Comments,
                "createdby",
                "createdon",
                Fields.FileId,
                Fields.Inactive,
                "ownerid",
                "owningbusinessunitid",
                Fields.PrintAuditOnly,
                Fields.PrintTemplateName,
                Fields.Title,
            };
        }
        #endregion

        #region Class Constructor

        /// <summary>
        /// Hands the table and key names to BusinessData, which keys this record's storage and
        /// queries.
        /// </summary>
        public AssessmentPrintRecord(): base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region File Field Properties

        /// <summary>
        /// The file content is held directly on the object, not in the field indexer, so it is not
        /// among the columns that GetFieldNames requests.
        /// </summary>
        [DataMember]
        public Byte[] File { get; set; }
        
        [DataMember]
        public String FileName { get; set; }
        
        [DataMember]
        public String FileSize { get; set; }
        
        [DataMember]
        public String FileExtension { get; set; }
        
        #endregion

        #region Standard Field Properties

            /// <summary>
            /// Reads the lookup through GetGuidValue, and the setter stores a nullable Guid in the
            /// indexer under the same key.
            /// </summary>
            [IgnoreDataMember]
			public Guid? AssessmentId
			{
				get { return GetGuidValue("assessmentid");}
				set { this["assessmentid"] = value; }
			}

            [IgnoreDataMember]
			public Guid? AssessmentSectionId
			{
				get { return GetGuidValue("assessmentsectionid");}
				set { this["assessmentsectionid"] = value; }
			}

            [IgnoreDataMember]
			public string Comments
			{
				get { return GetFieldValue<string>("comments");}
				set { this["comments"] = value; }
			}

            [IgnoreDataMember]
			public Guid? FileId
			{
				get { return GetGuidValue("fileid");}
				set { this["fileid"] = value; }
			}

            [IgnoreDataMember]
			public bool? Inactive
			{
				// Both Inactive and PrintAuditOnly are read as bool?, so the getter can
				// distinguish an unset flag from false.
				get { return GetFieldValue<bool?>("inactive");}
				set { this["inactive"] = value; }
			}

            [IgnoreDataMember]
			public bool? PrintAuditOnly
			{
				get { return GetFieldValue<bool?>("printauditonly");}
				set { this["printauditonly"] = value; }
			}

            [IgnoreDataMember]
			public string PrintTemplateName
			{
				get { return GetFieldValue<string>("printtemplatename");}
				set { this["printtemplatename"] = value; }
			}

            [IgnoreDataMember]
			public string Title
			{
				get { return GetFieldValue<string>("title");}
				set { this["title"] = value; }
			}

        #endregion
        
        #region Virtual Field Properties

            /// <summary>
            /// The display text and the table name of the assessmentid lookup are stored through
            /// the multilookup helpers. The target's business object name is kept alongside the id,
            /// so the lookup is not tied to one fixed table.
            /// </summary>
            [IgnoreDataMember]
            public string AssessmentIdName
            {
                get { return GetMultilookupDisplayValue("assessmentid"); }
                set { SetMultilookupDisplayValue("assessmentid", value); }
            }
            [IgnoreDataMember]
            public string AssessmentIdTableName
            {
                get { return GetMultilookupBusinessObjectName("assessmentid"); }
                set { SetMultilookupBusinessObjectName("assessmentid", value); }
            }
        
        #endregion

        #region Previous Field Values

            /// <summary>
            /// Each Previous property reads the value the base class recorded before the current
            /// one. Each HasChanged property asks the base class whether that column's key has
            /// changed.
            /// </summary>
            public Guid? PreviousAssessmentId { get { return GetPreviousGuidValue("assessmentid");}}
            public string PreviousAssessmentIdName { get { return GetPreviousMultilookupDisplayValue("assessmentid");}}
            public string PreviousAssessmentIdTableName { get { return GetPreviousMultilookupBusinessObjectName("assessmentid"); }}
            public Guid? PreviousAssessmentSectionId { get { return GetPreviousGuidValue("assessmentsectionid");}}
            public string PreviousComments { get { return GetPreviousFieldValue<string>("comments");}}
            public Guid? PreviousFileId { get { return GetPreviousGuidValue("fileid");}}
            public bool? PreviousInactive { get { return GetPreviousFieldValue<bool?>("inactive");}}
            public bool? PreviousPrintAuditOnly { get { return GetPreviousFieldValue<bool?>("printauditonly");}}
            public string PreviousPrintTemplateName { get { return GetPreviousFieldValue<string>("printtemplatename");}}
            public string PreviousTitle { get { return GetPreviousFieldValue<string>("title");}}
            public bool AssessmentIdHasChanged { get { return HasChanged("assessmentid");}}
            public bool AssessmentSectionIdHasChanged { get { return HasChanged("assessmentsectionid");}}
            public bool CommentsHasChanged { get { return HasChanged("comments");}}
            public bool FileIdHasChanged { get { return HasChanged("fileid");}}
            public bool InactiveHasChanged { get { return HasChanged("inactive");}}
            public bool PrintAuditOnlyHasChanged { get { return HasChanged("printauditonly");}}
            public bool PrintTemplateNameHasChanged { get { return HasChanged("printtemplatename");}}
            public bool TitleHasChanged { get { return HasChanged("title");}}

        #endregion

        #region BusinessData Abstract Methods

        /// <summary>
        /// Builds an And-filtered query for the given columns with one condition, primary key
        /// equals id. For example, RetriveByIdQuery(id, false, "title") requests only the title of
        /// that single row, without display-name data.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery query = new DataQuery(DatabaseTableName, fields) {PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),IncludeDisplayNameData = includeDisplayNameData};
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Eq, id);
            return query;
        }
        /// <summary>
        /// Requests every column from GetFieldNames. The includeFormattedData argument is passed
        /// through as IncludeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query =  RetriveByIdQuery(id,includeFormattedData, GetFieldNames());
            return query;
            
        }
        
        /// <summary>
        /// No filter is set, so the query covers every row of the table, inactive rows included.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            return query;
        }
        #endregion
    }
}
