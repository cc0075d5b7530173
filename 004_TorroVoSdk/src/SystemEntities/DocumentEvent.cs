/*
 * Maps one row of the documentevent table onto a cacheable entity and converts it back into a
 * DocumentEventRecord. The class builds its queries from DocumentEventRecord.GetFieldNames, so the
 * entity and the record read the same column list. Rows come in one field at a time through
 * SetValue, which lower-cases the column name and ignores nulls. ToBusinessData copies the nine
 * data columns into a new record and adds the primary key only when DataId is set. EventType and
 * Status wrap the integer columns as enums, and the ICacheData members tell the cache to key the
 * entity by its id string.
 */
using System;
using System.Xml.Serialization;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The class is serializable both as a data contract and through [Serializable], and implements
    /// ICacheData so instances can be placed in the cache.
    /// </summary>
    [Serializable, DataContract]
    public class DocumentEvent : CachedInstance, LorvoVia.Foundation.Interface.ICacheData
    {
        #region Constants

        public const string DatabaseTableName = "documentevent";
        public const string DatabasePrimaryKeyName = "documenteventid";

        #endregion

        #region Constructors

        /// <summary>
        /// Passes the table and key names to CachedInstance, so base-class code uses the same pair
        /// as the queries below.
        /// </summary>
        public DocumentEvent() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #endregion

        #region Properties

        [DataMember]
        public Guid? DocumentId { get; set; }

        [DataMember]
        public Guid? DocumentRuleId { get; set; }

        [DataMember]
        public Guid? DocumentSectionId { get; set; }

        [DataMember]
        public Guid? DocumentSectionQuestionId { get; set; }

        [DataMember]
        public Int32? EventId { get; set; }

        [DataMember]
        public Boolean? Inactive { get; set; }

        [DataMember]
        public Int32? Order { get; set; }

        [DataMember]
        public Guid? QuestionIdentifierId { get; set; }

        [DataMember]
        public Int32? StatusId { get; set; }
        #endregion

        #region Sdk DataQuery Methods

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Takes its columns from DocumentEventRecord, so adding a column there also adds it to
            // this query.
            var query = new DataQuery(DatabaseTableName, DocumentEventRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            // Filters on the primary key with equality only, so at most one row can match a unique
            // id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Unless includeInactive is true, only rows whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, DocumentEventRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            // The condition is added only when inactive rows are excluded; otherwise the query has
            // no filter at all.
            if (!includeInactive)
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return query;
        }

        #endregion

        #region Sdk Record methods

        internal override void SetValue(string field, object value)
        {
            // A null value returns early, so the property keeps whatever it held before; SetValue
            // can never clear a property.
            if (value == null) return;

            // Lower-casing makes the column match case-insensitive; any name with no case is
            // silently ignored.
            switch (field.ToLower())
            {
                case "documentid":
                    DocumentId = this.ToGuid(value);
                    break;
                case "documentruleid":
                    DocumentRuleId = this.ToGuid(value);
                    break;
                case "documentsectionid":
                    DocumentSectionId = this.ToGuid(value);
                    break;
                case "documentsectionquestionid":
                    DocumentSectionQuestionId = this.ToGuid(value);
                    break;
                case "eventid":
                    // This is an unboxing cast, so the value must be a boxed Int32; a boxed Int64
                    // or decimal throws InvalidCastException.
                    EventId = (Int32?)value;
                    break;
                case "inactive":
                    Inactive = (Boolean?)value;
                    break;
                case "order":
                    Order = (Int32?)value;
                    break;
                case "questionidentifierid":
                    QuestionIdentifierId = this.ToGuid(value);
                    break;
                case "statusid":
                    StatusId = (Int32?)value;
                    break;
                // The primary key fills both DataId and Id, so the two stay equal after loading.
                case "documenteventid":
                    DataId = (Guid)this.ToGuid(value);
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Every data column is written, even null ones, so the record shows nulls explicitly; the
        /// result is null when T is not a type DocumentEventRecord can be cast to.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new DocumentEventRecord();
            record["documentid"] = DocumentId;
            record["documentruleid"] = DocumentRuleId;
            record["documentsectionid"] = DocumentSectionId;
            record["documentsectionquestionid"] = DocumentSectionQuestionId;
            record["eventid"] = EventId;
            record["inactive"] = Inactive;
            record["order"] = Order;
            record["questionidentifierid"] = QuestionIdentifierId;
            record["statusid"] = StatusId;

            // When DataId is Guid.Empty the key entry is left out of the record.
            if (DataId != Guid.Empty)
            {
                record["documenteventid"] = DataId;
            }

            return record as T;
        }

        #endregion

        #region Derived record properties
        /// <summary>
        /// The getter reads EventId.Value, so it throws InvalidOperationException while EventId is
        /// null.
        /// </summary>
        public TorroVo.Sdk.Enums.DocumentEventType EventType
        {
            get { return (Enums.DocumentEventType)this.EventId.Value; }
            set { this.EventId = (int)value; }
        }

        public TorroVo.Sdk.Enums.DocumentEventStatus Status
        {
            // Unlike EventType, this getter never throws: a null StatusId reads as
            // DocumentEventStatus.Inactive.
            get { return this.StatusId.HasValue ? (Enums.DocumentEventStatus)this.StatusId.Value : Enums.DocumentEventStatus.Inactive; }
            set { this.StatusId = (int)value; }
        }
        #endregion

        #region Convenience properties -- display name properties
        /// <summary>
        /// Neither SetValue nor ToBusinessData touches this display name, so it is filled only by
        /// direct assignment or by deserialization.
        /// </summary>
        [DataMember]
        public string QuestionIdentifierIdName { get; set; }

        #endregion

        #region ICache members

        /// <summary>
        /// The cache name is DataId in its default string format, for example "d3f1…-…" with
        /// hyphens.
        /// </summary>
        public string Name
        {
            get { return this.DataId.ToString(); }
        }

        public bool StoreByName
        {
            get { return false; }
        }

        public bool StoreByGroupId1
        {
            get { return false; }
        }

        public Guid CacheGroupId1
        {
            // Returns the rule id, or Guid.Empty when DocumentRuleId is null. StoreByGroupId1 is
            // false, however.
            get { return this.DocumentRuleId.GetValueOrDefault(); }
        }

        public bool StoreByGroupId2
        {
            get { return false; }
        }

        public Guid CacheGroupId2
        {
            get { return Guid.Empty; }
        }

        public string GroupId1Field
        {
            get { return ""; }
        }

        public string GroupId2Field
        {
            get { return ""; }
        }

        public string CacheNameField
        {
            get { return ""; }
        }

        #endregion
    }
}
