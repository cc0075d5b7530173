/*
 * Represents a question parameter row as a record whose column properties read and write the base
 * field store by lower-case key. Each column has Previous… and …HasChanged accessors, and the
 * lookup columns also have display-name and pick-list-code accessors.
 * CMSQuestionParameter.ToBusinessData produces instances of this class, and its queries select the
 * columns listed in GetFieldNames here.
 */
using LorvoVia.Foundation;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>Source parameter HTTP query fields and values</summary>
	/// <exclude />
	[DataContract]
	public class CMSQuestionParameterRecord : BusinessData
    {
        /// <summary>Name of database table</summary>
		public const string DatabaseTableName = "cmsquestionparameter";
        /// <summary>Name of database primary key field</summary>
        public const string DatabasePrimaryKeyName = "cmsquestionparameterid";
        /// <summary>Name of primary field</summary>
        public const string PrimaryFieldName = "fieldname";
        #region Constructor
        /// <summary>Get all field names</summary>
        public static new string[] GetFieldNames() 
        {
            // This list is shared: both this class's queries and CMSQuestionParameter's queries
            // select exactly these six columns.
            return new string[] { "cmsquestionparameterid", "fieldname", "questionid", "sourcevalueorfieldname", "sourcevaluetypeid", "targetvaluetypeid" };
        }
        /// <summary>Initialize a new instance of this class object</summary>
		public CMSQuestionParameterRecord()
            : base("cmsquestionparameter", "cmsquestionparameterid")
		{
		}
		#endregion

        #region Entity Fields
        [IgnoreDataMember]
        public string FieldName
        {
            // The key "fieldname" matches PrimaryFieldName, the key CMSQuestionParameter writes
            // into when it builds a record.
            get { return GetFieldValue<string>("fieldname"); }
            set { this["fieldname"] = value; }
        }
        [IgnoreDataMember]
        public Guid? QuestionId
        {
            // Guid columns go through GetGuidValue, so the base class converts the stored value to
            // a nullable Guid.
            get { return GetGuidValue("questionid"); }
            set { this["questionid"] = value; }
        }
        [IgnoreDataMember]
        public string SourceValueOrFieldName
        {
            get { return GetFieldValue<string>("sourcevalueorfieldname"); }
            set { this["sourcevalueorfieldname"] = value; }
        }
        /// <remarks>Data type Integer</remarks>
        [IgnoreDataMember]
        public int? SourceValueTypeId
        {
            // This is an integer lookup column. Its display name and pick-list code come from
            // SourceValueTypeIdName and SourceValueTypeIdCode below.
            get { return GetFieldValue<int?>("sourcevaluetypeid"); }
            set { this["sourcevaluetypeid"] = value; }
        }
        /// <remarks>Data type Integer</remarks>
        [IgnoreDataMember]
        public int? TargetValueTypeId
        {
            get { return GetFieldValue<int?>("targetvaluetypeid"); }
            set { this["targetvaluetypeid"] = value; }
        }




        [IgnoreDataMember]
        public string QuestionIdName
        {
            // The display text for the question reference is kept by the reference-field helpers
            // under "questionid", not as a separate column.
            get { return GetReferenceFieldValueName("questionid"); }
            set { SetReferenceFieldValueName("questionid", value); }
        }
        [IgnoreDataMember]
        public string SourceValueTypeIdName
        {
            get { return GetReferenceFieldValueName("sourcevaluetypeid"); }
            set { SetReferenceFieldValueName("sourcevaluetypeid", value); }
        }

        /// <summary>Internal reference code for sourcevaluetypeid</summary>
        [IgnoreDataMember]
        public string SourceValueTypeIdCode
        {
            // This is read-only: it maps the stored sourcevaluetypeid onto its pick-list code, and
            // no setter is offered.
            get { return GetPickListCode("sourcevaluetypeid"); }
        }

        [IgnoreDataMember]
        public string TargetValueTypeIdName
        {
            get { return GetReferenceFieldValueName("targetvaluetypeid"); }
            set { SetReferenceFieldValueName("targetvaluetypeid", value); }
        }

        /// <summary>Internal reference code for targetvaluetypeid</summary>
        [IgnoreDataMember]
        public string TargetValueTypeIdCode
        {
            // This is the read-only pick-list code for targetvaluetypeid, read the same way as
            // SourceValueTypeIdCode.
            get { return GetPickListCode("targetvaluetypeid"); }
        }

        public string PreviousFieldName
        {
            // This returns the base class's earlier value for "fieldname", which can be compared
            // with the current FieldName.
            get { return (string)GetPreviousFieldValue<string>("fieldname"); }
        }
        /// <remarks>Data type Guid</remarks>
        public Guid? PreviousQuestionId
        {
            get { return GetPreviousGuidValue("questionid"); }
        }
        public string PreviousQuestionIdName
        {
            get { return GetPreviousReferenceFieldValueName("questionid"); }
        }
        public string PreviousSourceValueOrFieldName
        {
            get { return (string)GetPreviousFieldValue<string>("sourcevalueorfieldname"); }
        }
        /// <remarks>Data type Integer</remarks>
        public int? PreviousSourceValueTypeId
        {
            get { return (int?)GetPreviousFieldValue<int?>("sourcevaluetypeid"); }
        }
        public string PreviousSourceValueTypeIdName
        {
            get { return GetPreviousReferenceFieldValueName("sourcevaluetypeid"); }
        }
        /// <remarks>Data type Integer</remarks>
        public int? PreviousTargetValueTypeId
        {
            get { return (int?)GetPreviousFieldValue<int?>("targetvaluetypeid"); }
        }
        public string PreviousTargetValueTypeIdName
        {
            get { return GetPreviousReferenceFieldValueName("targetvaluetypeid"); }
        }
        public bool FieldNameHasChanged
        {
            // This is true when the base class records a change on "fieldname", and it uses the
            // same key as the FieldName property.
            get { return HasChanged("fieldname"); } 
        }
        public bool QuestionIdHasChanged
        {
            get { return HasChanged("questionid"); } 
        }
        public bool SourceValueOrFieldNameHasChanged
        {
            get { return HasChanged("sourcevalueorfieldname"); } 
        }
        public bool SourceValueTypeIdHasChanged
        {
            get { return HasChanged("sourcevaluetypeid"); } 
        }
        public bool TargetValueTypeIdHasChanged
        {
            get { return HasChanged("targetvaluetypeid"); } 
        }
        /// <summary>Key name, value name pairs for all fields</summary>
		public static class Fields
        {   
            /// <summary>
            /// These are static readonly strings, not constants, so they can be used as keys but
            /// not as switch case labels.
            /// </summary>
            public static readonly string FieldName = "fieldname";
            public static readonly string Inactive = "inactive";
            public static readonly string QuestionId = "questionid";
            public static readonly string SourceValueOrFieldName = "sourcevalueorfieldname";
            public static readonly string SourceValueTypeId = "sourcevaluetypeid";
            public static readonly string TargetValueTypeId = "targetvaluetypeid";
        }
        #endregion

        /// <summary>Retrieve query by record id</summary>
		public static new TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The caller chooses the columns, and the filter is an AND group holding one
            // condition, primary key equals id. For example, passing "fieldname" alone selects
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
            // No filter condition is added, unlike CMSQuestionParameter.RetrieveMultipleQuery,
            // which can add an inactive condition.
            return new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }
    }
}
