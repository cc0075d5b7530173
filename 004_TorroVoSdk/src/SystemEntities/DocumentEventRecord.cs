/*
 * Defines the data record for the documentevent table. Each typed property reads from and writes
 * to the BusinessData field store under a lower-case column name. For every column the record
 * offers a typed accessor and, where the base class tracks them, the previous value, a changed
 * flag, and, for the reference columns, a display name. The field list from GetFieldNames feeds
 * both the record's own queries and the DocumentEvent entity's queries. The query builders return
 * DataQuery objects that select by primary key or select every row without a filter.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    #region Record

    /// <summary>
    /// DocumentEventRecord
    /// </summary>
    [DataContract]
    public class DocumentEventRecord : BusinessData
    {

        #region Constants

        public const string DatabaseTableName = "documentevent";
        public const string DatabasePrimaryKeyName = "documenteventid";

        #endregion

        #region Static methods

        /// <summary>
        /// Column names as static readonly strings. These are not constants, so they cannot be used
        /// as switch case labels or attribute arguments. The list leaves out the primary key.
        /// </summary>
        public static class Fields
        {
            public static readonly string DocumentId = "documentid";
            public static readonly string DocumentRuleId = "documentruleid";
            public static readonly string DocumentSectionId = "documentsectionid";
            public static readonly string DocumentSectionQuestionId = "documentsectionquestionid";
            public static readonly string EventId = "eventid";
            public static readonly string Inactive = "inactive";
            public static readonly string Order = "order";
            public static readonly string QuestionIdentifierId = "questionidentifierid";
            public static readonly string StatusId = "statusid";
        }

        /// <summary>
        /// Returns a new array on each call with ten names: the primary key first, then the nine
        /// data columns. Callers may change their copy without affecting other callers.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]{
                DatabasePrimaryKeyName,
                "documentid",
                "documentruleid",
                "documentsectionid",
                "documentsectionquestionid",
                "eventid",
                "inactive",
                "order",
                "questionidentifierid",
                "statusid"};
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Hands the table and key names to BusinessData, so indexer reads and writes are tied to
        /// this table.
        /// </summary>
        public DocumentEventRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Guid columns are read through GetGuidValue rather than GetFieldValue, and are written
        /// back through the indexer as a nullable Guid. [IgnoreDataMember] keeps the typed views
        /// out of data-contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DocumentId
        {
            get { return this.GetGuidValue("documentid"); }
            set { this["documentid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? DocumentRuleId
        {
            get { return this.GetGuidValue("documentruleid"); }
            set { this["documentruleid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? DocumentSectionId
        {
            get { return this.GetGuidValue("documentsectionid"); }
            set { this["documentsectionid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? DocumentSectionQuestionId
        {
            get { return this.GetGuidValue("documentsectionquestionid"); }
            set { this["documentsectionquestionid"] = value; }
        }

        /// <summary>
        /// Integer columns are read with GetFieldValue&lt;Int32?&gt;, so an unset column reads as
        /// null and not as zero.
        /// </summary>
        [IgnoreDataMember]
        public Int32? EventId
        {
            get { return this.GetFieldValue<Int32?>("eventid"); }
            set { this["eventid"] = value; }
        }

        /// <summary>
        /// Nullable, so three states are possible: true, false, and unset. The DocumentEvent
        /// retrieve-multiple filter compares this column with false.
        /// </summary>
        [IgnoreDataMember]
        public Boolean? Inactive
        {
            get { return this.GetFieldValue<Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public Int32? Order
        {
            get { return this.GetFieldValue<Int32?>("order"); }
            set { this["order"] = value; }
        }

        [IgnoreDataMember]
        public Guid? QuestionIdentifierId
        {
            get { return this.GetGuidValue("questionidentifierid"); }
            set { this["questionidentifierid"] = value; }
        }

        [IgnoreDataMember]
        public Int32? StatusId
        {
            get { return this.GetFieldValue<Int32?>("statusid"); }
            set { this["statusid"] = value; }
        }

        /// <summary>
        /// The display name for a reference column is stored by the base class next to the raw id.
        /// Setting it does not change the id value held under "documentid".
        /// </summary>
        [IgnoreDataMember]
        public string DocumentIdName
        {
            get { return this.GetReferenceFieldValueName("documentid"); }
            set { this.SetReferenceFieldValueName("documentid", value); }
        }

        [IgnoreDataMember]
        public string DocumentRuleIdName
        {
            get { return this.GetReferenceFieldValueName("documentruleid"); }
            set { this.SetReferenceFieldValueName("documentruleid", value); }
        }

        [IgnoreDataMember]
        public string DocumentSectionIdName
        {
            get { return this.GetReferenceFieldValueName("documentsectionid"); }
            set { this.SetReferenceFieldValueName("documentsectionid", value); }
        }

        [IgnoreDataMember]
        public string DocumentSectionQuestionIdName
        {
            get { return this.GetReferenceFieldValueName("documentsectionquestionid"); }
            set { this.SetReferenceFieldValueName("documentsectionquestionid", value); }
        }

        /// <summary>
        /// EventId also has a Name and a Code accessor, so it is handled as a pick-list reference
        /// and not just as a plain number.
        /// </summary>
        [IgnoreDataMember]
        public string EventIdName
        {
            get { return this.GetReferenceFieldValueName("eventid"); }
            set { this.SetReferenceFieldValueName("eventid", value); }
        }

        /// <summary>
        /// Read-only. The pick-list code is resolved by the base class from the eventid value and
        /// cannot be set here.
        /// </summary>
        [IgnoreDataMember]
        public string EventIdCode
        {
            get { return this.GetPickListCode("eventid"); }
        }

        [IgnoreDataMember]
        public string QuestionIdentifierIdName
        {
            get { return this.GetReferenceFieldValueName("questionidentifierid"); }
            set { this.SetReferenceFieldValueName("questionidentifierid", value); }
        }

        [IgnoreDataMember]
        public string StatusIdName
        {
            get { return this.GetReferenceFieldValueName("statusid"); }
            set { this.SetReferenceFieldValueName("statusid", value); }
        }

        /// <summary>
        /// StatusId and EventId are the only columns in this record with a pick-list code accessor.
        /// </summary>
        [IgnoreDataMember]
        public string StatusIdCode
        {
            get { return this.GetPickListCode("statusid"); }
        }

        /// <summary>
        /// The Previous* accessors read the value the base class kept from before the latest
        /// change. They are read-only and exist only for columns the record tracks.
        /// </summary>
        public Guid? PreviousDocumentId
        {
            get { return this.GetPreviousGuidValue("documentid"); }
        }

        public string PreviousDocumentIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("documentid"); }
        }

        public Guid? PreviousDocumentRuleId
        {
            get { return this.GetPreviousGuidValue("documentruleid"); }
        }

        public string PreviousDocumentRuleIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("documentruleid"); }
        }

        public Guid? PreviousDocumentSectionId
        {
            get { return this.GetPreviousGuidValue("documentsectionid"); }
        }

        public string PreviousDocumentSectionIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("documentsectionid"); }
        }

        public Guid? PreviousDocumentSectionQuestionId
        {
            get { return this.GetPreviousGuidValue("documentsectionquestionid"); }
        }

        public string PreviousDocumentSectionQuestionIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("documentsectionquestionid"); }
        }

        public Int32? PreviousEventId
        {
            get { return this.GetPreviousFieldValue<Int32?>("eventid"); }
        }

        public string PreviousEventIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("eventid"); }
        }

        public Boolean? PreviousInactive
        {
            get { return this.GetPreviousFieldValue<Boolean?>("inactive"); }
        }

        /// <summary>
        /// Order has no Name accessor, so it is treated as a plain number and not as a reference.
        /// </summary>
        public Int32? PreviousOrder
        {
            get { return this.GetPreviousFieldValue<Int32?>("order"); }
        }

        public Guid? PreviousQuestionIdentifierId
        {
            get { return this.GetPreviousGuidValue("questionidentifierid"); }
        }

        public string PreviousQuestionIdentifierIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("questionidentifierid"); }
        }

        public Int32? PreviousStatusId
        {
            get { return this.GetPreviousFieldValue<Int32?>("statusid"); }
        }

        public string PreviousStatusIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("statusid"); }
        }

        /// <summary>
        /// The *HasChanged flags ask the base class whether a column differs from its previous
        /// value. They can be checked together with the matching Previous* accessor.
        /// </summary>
        public Boolean DocumentIdHasChanged
        {
            get { return this.HasChanged("documentid"); }
        }

        public Boolean DocumentRuleIdHasChanged
        {
            get { return this.HasChanged("documentruleid"); }
        }

        public Boolean DocumentSectionIdHasChanged
        {
            get { return this.HasChanged("documentsectionid"); }
        }

        public Boolean DocumentSectionQuestionIdHasChanged
        {
            get { return this.HasChanged("documentsectionquestionid"); }
        }

        public Boolean EventIdHasChanged
        {
            get { return this.HasChanged("eventid"); }
        }

        public Boolean InactiveHasChanged
        {
            get { return this.HasChanged("inactive"); }
        }

        public Boolean OrderHasChanged
        {
            get { return this.HasChanged("order"); }
        }

        public Boolean QuestionIdentifierIdHasChanged
        {
            get { return this.HasChanged("questionidentifierid"); }
        }

        public Boolean StatusIdHasChanged
        {
            get { return this.HasChanged("statusid"); }
        }
        #endregion

        #region SDK Dataquery methods

        /// <summary>
        /// Static builder that fetches one row with a caller-chosen column subset; with no fields
        /// passed, params gives an empty array.
        /// </summary>
        public static Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // IncludeDisplayNameData asks the query to also bring back the display names behind
            // the reference columns.
            var query = new Sdk.Query.DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Sdk.Query.DataFilter(Sdk.Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // Equality on the primary key combined with an AND filter, so only the row with this
            // id matches.
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Calls the static overload with the full field list and passes includeFormattedData as
        /// the display-name flag.
        /// </summary>
        public override Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, DocumentEventRecord.GetFieldNames());
        }

        /// <summary>
        /// No condition is added, so inactive rows are returned as well. The DocumentEvent entity's
        /// own query filters them out by default.
        /// </summary>
        public override Sdk.Query.DataQuery RetriveMultipleQuery()
        {
            var query = new Sdk.Query.DataQuery(DatabaseTableName, DocumentEventRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            return query;
        }

        #endregion
    }
    #endregion
}
