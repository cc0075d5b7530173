/*
 * Links an assessment snapshot to an image for a given question identifier. Each column property
 * reads and writes the record's base field store by its lower-case key, with matching Previous…
 * and …HasChanged accessors. The static RetriveByIdQuery builds a query that filters on the
 * primary key, and the instance overrides supply the full column list from GetFieldNames.
 */
using LorvoVia.Foundation;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>Mapping between assessment snapshot and image</summary>
	/// <exclude />
	[DataContract]
	public class AssessmentSnapshotImageData : BusinessData
    {
        /// <summary>Name of database table</summary>
		public const string DatabaseTableName = "assessmentsnapshotimagedata";
        /// <summary>Name of database primary key field</summary>
        public const string DatabasePrimaryKeyName = "assessmentsnapshotimagedataid";
        #region Constructor
        /// <summary>Get all field names</summary>
        public static new string[] GetFieldNames() 
        {
            // These five columns are the ones both query overrides select, so a column added to
            // the table must also be added here to be retrieved.
            return new string[] { "assessmentsnapshotid", "assessmentsnapshotimagedataid", "imageid", "inactive", "questionidentifierid" };
        }
        /// <summary>Initialize a new instance of this class object</summary>
		public AssessmentSnapshotImageData()
            : base("assessmentsnapshotimagedata", "assessmentsnapshotimagedataid")
		{
		}
		#endregion

        #region Entity Fields
        /// <remarks>Data type Guid</remarks>
        [IgnoreDataMember]
        public Guid? AssessmentSnapshotId
        {
            // This is the Guid of the owning snapshot. Its display name is available through
            // AssessmentSnapshotIdName, which uses the reference-field helpers on the same key.
            get { return GetGuidValue("assessmentsnapshotid"); }
            set { this["assessmentsnapshotid"] = value; }
        }
        /// <remarks>Data type Guid</remarks>
        [IgnoreDataMember]
        public Guid? ImageId
        {
            get { return GetGuidValue("imageid"); }
            set { this["imageid"] = value; }
        }
        /// <remarks>Data type Bool</remarks>
        [IgnoreDataMember]
        public bool? Inactive
        {
            // The property is capitalised but the key is lower-case "inactive"; the key must stay
            // in step with Fields.Inactive and the accessors below.
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <remarks>Data type Guid</remarks>
        [IgnoreDataMember]
        public Guid? QuestionIdentifierId
        {
            // The question identifier lets one snapshot hold several image mappings that are told
            // apart per question.
            get { return GetGuidValue("questionidentifierid"); }
            set { this["questionidentifierid"] = value; }
        }






        [IgnoreDataMember]
        public string AssessmentSnapshotIdName
        {
            // The display text for the snapshot reference is stored under the reference helpers
            // for "assessmentsnapshotid", not as a separate column.
            get { return GetReferenceFieldValueName("assessmentsnapshotid"); }
            set { SetReferenceFieldValueName("assessmentsnapshotid", value); }
        }
        [IgnoreDataMember]
        public string QuestionIdentifierIdName
        {
            get { return GetReferenceFieldValueName("questionidentifierid"); }
            set { SetReferenceFieldValueName("questionidentifierid", value); }
        }

        /// <remarks>Data type Guid</remarks>
        public Guid? PreviousAssessmentSnapshotId
        {
            // This returns the base class's earlier value for "assessmentsnapshotid", which can be
            // compared with the current AssessmentSnapshotId.
            get { return GetPreviousGuidValue("assessmentsnapshotid"); }
        }
        public string PreviousAssessmentSnapshotIdName
        {
            get { return GetPreviousReferenceFieldValueName("assessmentsnapshotid"); }
        }
        /// <remarks>Data type Guid</remarks>
        public Guid? PreviousImageId
        {
            get { return GetPreviousGuidValue("imageid"); }
        }
        /// <remarks>Data type Bool</remarks>
        public bool? PreviousInactive
        {
            get { return (bool?)GetPreviousFieldValue<bool?>("inactive"); }
        }
        /// <remarks>Data type Guid</remarks>
        public Guid? PreviousQuestionIdentifierId
        {
            get { return GetPreviousGuidValue("questionidentifierid"); }
        }
        public string PreviousQuestionIdentifierIdName
        {
            get { return GetPreviousReferenceFieldValueName("questionidentifierid"); }
        }
        public bool AssessmentSnapshotIdHasChanged
        {
            // This is true when the base class records a change on "assessmentsnapshotid", and it
            // uses the same key as the property above.
            get { return HasChanged("assessmentsnapshotid"); } 
        }
        public bool ImageIdHasChanged
        {
            get { return HasChanged("imageid"); } 
        }

        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); } 
        }
        public bool QuestionIdentifierIdHasChanged
        {
            get { return HasChanged("questionidentifierid"); } 
        }
        /// <summary>Key name, value name pairs for all fields</summary>
		public static class Fields
        {   
            /// <summary>
            /// These are static readonly strings, not constants, so they serve as keys but cannot
            /// be switch case labels.
            /// </summary>
            public static readonly string AssessmentSnapshotId = "assessmentsnapshotid";
            public static readonly string ImageId = "imageid";
            public static readonly string Inactive = "inactive";
            public static readonly string QuestionIdentifierId = "questionidentifierid";
        }
        #endregion

        /// <summary>Retrieve query by record id</summary>
		public static new TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The caller chooses the columns, and the filter is an AND group holding one
            // condition, primary key equals id. For example, passing only "imageid" selects just
            // that column for the single matching row.
            var query = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData,
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// The includeFormattedData argument is passed on as IncludeDisplayNameData, and the field
        /// list is the full GetFieldNames set.
        /// </summary>
        public override TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override TorroVo.Sdk.Query.DataQuery RetriveMultipleQuery()
        {
            // No filter condition is added, so the query is limited only by whatever DataQuery
            // applies itself.
            return new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }
    }
}
