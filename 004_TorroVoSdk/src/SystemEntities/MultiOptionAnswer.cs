/*
 * Two classes describe rows of the multioptionanswer table. MultiOptionAnswerRecord is a
 * BusinessData row with typed current, previous and changed accessors keyed by column name.
 * MultiOptionAnswer is a serializable cached copy with plain auto-properties, and its queries
 * borrow the record's table name, key and column list. SetValue fills a cached copy one column at
 * a time by name, and ToBusinessData copies the values back into a new record. Through ICacheData,
 * cached answers are grouped by QuestionCatalogueId.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using System;
    using TorroVo.Sdk.Query;
    using LorvoVia.Foundation.Interface;
    using System.Runtime.Serialization;

    /// <summary>
    /// Follows the same per-column pattern as the other BusinessData entities: the getter reads
    /// through a base accessor, and the setter writes through the base indexer.
    /// </summary>
    [DataContract]
    public class MultiOptionAnswerRecord : BusinessData
    {
        public const string DatabaseTableName = "multioptionanswer";
        public const string DatabasePrimaryKeyName = "multioptionanswerid";
        public const string PrimaryFieldName = "name";

        public static class Fields
        {
            public static readonly string DecimalWeightage = "decimalweightage";
            public static readonly string DisplayPosition = "displayposition";
            /// <summary>
            /// Inactive has a column name here but no property, and it is left out of
            /// GetFieldNames. It serves only as the filter column in
            /// MultiOptionAnswer.RetrieveMultipleQuery.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string MultiOptionLocalizedStringId = "multioptionlocalizedstringid";
            public static readonly string Name = "name";
            public static readonly string NumericWeightage = "numericweightage";
            public static readonly string QuestionCatalogueId = "questioncatalogueid";
        }

        /// <summary>
        /// Returns seven names: six Fields entries plus the primary key. MultiOptionAnswer's
        /// queries use this same list, so a column added here is also requested when the cache
        /// loads.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { Fields.DecimalWeightage, Fields.DisplayPosition, DatabasePrimaryKeyName, Fields.MultiOptionLocalizedStringId, Fields.Name, Fields.NumericWeightage, Fields.QuestionCatalogueId };
        }

        public MultiOptionAnswerRecord()
          : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }

        #region Properties

        /// <summary>
        /// Decimal? and Int32? columns go through GetFieldValue&lt;T&gt;, and the Guid? columns
        /// further down use GetGuidValue.
        /// </summary>
        [IgnoreDataMember]
        public Decimal? DecimalWeightage
        {
            get { return this.GetFieldValue<Decimal?>(Fields.DecimalWeightage); }
            set { this[Fields.DecimalWeightage] = value; }
        }

        [IgnoreDataMember]
        public Int32? DisplayPosition
        {
            get { return this.GetFieldValue<Int32?>(Fields.DisplayPosition); }
            set { this[Fields.DisplayPosition] = value; }
        }

        [IgnoreDataMember]
        public Guid? MultiOptionLocalizedStringId
        {
            get { return this.GetGuidValue(Fields.MultiOptionLocalizedStringId); }
            set { this[Fields.MultiOptionLocalizedStringId] = value; }
        }

        [IgnoreDataMember]
        public String Name
        {
            get { return this.GetFieldValue<String>(Fields.Name); }
            set { this[Fields.Name] = value; }
        }

        [IgnoreDataMember]
        public Int32? NumericWeightage
        {
            get { return this.GetFieldValue<Int32?>(Fields.NumericWeightage); }
            set { this[Fields.NumericWeightage] = value; }
        }

        [IgnoreDataMember]
        public Guid? QuestionCatalogueId
        {
            get { return this.GetGuidValue(Fields.QuestionCatalogueId); }
            set { this[Fields.QuestionCatalogueId] = value; }
        }

        /// <summary>
        /// Display names are keyed by the Id column and have no column of their own in
        /// GetFieldNames.
        /// </summary>
        [IgnoreDataMember]
        public String MultiOptionLocalizedStringIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.MultiOptionLocalizedStringId); }
            set { this.SetReferenceFieldValueName(Fields.MultiOptionLocalizedStringId, value); }
        }

        [IgnoreDataMember]
        public String QuestionCatalogueIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.QuestionCatalogueId); }
            set { this.SetReferenceFieldValueName(Fields.QuestionCatalogueId, value); }
        }

        /// <summary>
        /// Previous values are read-only and keyed by the same column names as the current
        /// properties.
        /// </summary>
        public Decimal? PreviousDecimalWeightage
        {
            get { return this.GetPreviousFieldValue<Decimal?>(Fields.DecimalWeightage); }
        }

        public Int32? PreviousDisplayPosition
        {
            get { return this.GetPreviousFieldValue<Int32?>(Fields.DisplayPosition); }
        }

        public Guid? PreviousMultiOptionLocalizedStringId
        {
            get { return this.GetPreviousGuidValue(Fields.MultiOptionLocalizedStringId); }
        }

        public String PreviousMultiOptionLocalizedStringIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.MultiOptionLocalizedStringId); }
        }

        public String PreviousName
        {
            get { return this.GetPreviousFieldValue<String>(Fields.Name); }
        }

        public Int32? PreviousNumericWeightage
        {
            get { return this.GetPreviousFieldValue<Int32?>(Fields.NumericWeightage); }
        }

        public Guid? PreviousQuestionCatalogueId
        {
            get { return this.GetPreviousGuidValue(Fields.QuestionCatalogueId); }
        }

        public String PreviousQuestionCatalogueIdName
        {
            get { return this.GetPreviousReferenceFieldValueName(Fields.QuestionCatalogueId); }
        }

        /// <summary>
        /// Each changed flag passes the column name to the base HasChanged. Inactive has none
        /// because it has no property here.
        /// </summary>
        public bool DecimalWeightageHasChanged
        {
            get { return this.HasChanged(Fields.DecimalWeightage); }
        }

        public bool DisplayPositionHasChanged
        {
            get { return this.HasChanged(Fields.DisplayPosition); }
        }

        public bool MultiOptionLocalizedStringIdHasChanged
        {
            get { return this.HasChanged(Fields.MultiOptionLocalizedStringId); }
        }

        public bool NameHasChanged
        {
            get { return this.HasChanged(Fields.Name); }
        }

        public bool NumericWeightageHasChanged
        {
            get { return this.HasChanged(Fields.NumericWeightage); }
        }

        public bool QuestionCatalogueIdHasChanged
        {
            get { return this.HasChanged(Fields.QuestionCatalogueId); }
        }
        #endregion
    }

    /// <summary>
    /// Holds its values in auto-properties rather than by column name. The DataMember attributes
    /// are what the DataContract serializer writes, and SetValue and ToBusinessData translate to
    /// and from column names.
    /// </summary>
    [Serializable,DataContract]
    public class MultiOptionAnswer : CachedInstance, ICacheData
    {
        /// <summary>
        /// Repeats the record's table and key names. The query methods below use
        /// MultiOptionAnswerRecord's constants instead, so the two pairs must stay equal.
        /// </summary>
        public const string DatabaseTableName = "multioptionanswer";
        public const string DatabasePrimaryKeyName = "multioptionanswerid";
        public const string PrimaryFieldName = "name";

        public MultiOptionAnswer()
          : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Properties

        /// <summary>
        /// Each property pairs with one column in MultiOptionAnswerRecord.GetFieldNames and one
        /// case in SetValue.
        /// </summary>
        [DataMember]
        public Decimal? DecimalWeightage { get; set; }

        [DataMember]
        public Int32? DisplayPosition { get; set; }

        [DataMember]
        public Guid? MultiOptionLocalizedStringId { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public Int32? NumericWeightage { get; set; }

        [DataMember]
        public Guid? QuestionCatalogueId { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Selects all seven columns of one row where multioptionanswerid equals id. Unlike
        /// MailMerge, no display-name flag is set on this query.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery q = new DataQuery(MultiOptionAnswerRecord.DatabaseTableName,
              MultiOptionAnswerRecord.GetFieldNames());
            q.PrimaryKeyName = MultiOptionAnswerRecord.DatabasePrimaryKeyName;

            DataFilter filter = new DataFilter(Enums.LogicalOperator.And);

            q.Filter = filter;
            q.AddThisTableCondition(MultiOptionAnswerRecord.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return q;
        }

        /// <summary>
        /// When includeInactive is false, only rows whose inactive column is false are returned.
        /// The inactive column is used for filtering but is not loaded.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(Boolean includeInactive)
        {
            DataQuery q = new DataQuery(MultiOptionAnswerRecord.DatabaseTableName,
              MultiOptionAnswerRecord.GetFieldNames());
            q.PrimaryKeyName = MultiOptionAnswerRecord.DatabasePrimaryKeyName;

            // With includeInactive true, no filter or condition is set and every row is returned.
            // With false, only rows whose inactive column equals false are returned.
            if (!includeInactive)
            {
                q.Filter = new DataFilter(Enums.LogicalOperator.And);
                q.AddThisTableCondition(MultiOptionAnswerRecord.Fields.Inactive, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            }

            return q;
        }

        /// <summary>
        /// Assigns one column value by name. A name that matches no case, including inactive, is
        /// ignored without error.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value leaves the property as it was, so a null column never clears a value
            // set earlier.
            if (value == null)
                return;

            // The name is lowercased before matching, so every case label must be lowercase. For
            // example, DisplayPosition matches displayposition.
            switch (field.ToLower())
            {
                case "decimalweightage":
                    // Unboxing to a nullable type requires the boxed value to be exactly that
                    // type. A boxed decimal works here, but a boxed double throws
                    // InvalidCastException.
                    this.DecimalWeightage = (Decimal?)value;
                    break;
                case "displayposition":
                    this.DisplayPosition = (Int32?)value;
                    break;
                case "multioptionlocalizedstringid":
                    this.MultiOptionLocalizedStringId = this.ToGuid(value);
                    break;
                // Only const fields can be case labels, which is why the static readonly Fields
                // entries appear as literals in the other cases. Those literals must be kept equal
                // to the Fields values by hand.
                case MultiOptionAnswerRecord.PrimaryFieldName:
                    this.Name = (String)value;
                    break;
                case "numericweightage":
                    this.NumericWeightage = (Int32?)value;
                    break;
                case "questioncatalogueid":
                    this.QuestionCatalogueId = this.ToGuid(value);
                    break;
                case MultiOptionAnswerRecord.DatabasePrimaryKeyName:
                    // The key fills both DataId and Id with the same Guid. ToBusinessData later
                    // reads DataId to decide whether to copy the key.
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Builds a new record and copies all six value properties into it, including nulls, so the
        /// record holds every loaded column.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            MultiOptionAnswerRecord data = new MultiOptionAnswerRecord();

            data[MultiOptionAnswerRecord.Fields.DecimalWeightage] = this.DecimalWeightage;
            data[MultiOptionAnswerRecord.Fields.DisplayPosition] = this.DisplayPosition;
            data[MultiOptionAnswerRecord.Fields.MultiOptionLocalizedStringId] = this.MultiOptionLocalizedStringId;
            data[MultiOptionAnswerRecord.Fields.Name] = this.Name;
            data[MultiOptionAnswerRecord.Fields.NumericWeightage] = this.NumericWeightage;
            data[MultiOptionAnswerRecord.Fields.QuestionCatalogueId] = this.QuestionCatalogueId;

            // The key is copied only when DataId is not Guid.Empty. A cached copy that never
            // received multioptionanswerid yields a record without its key column set.
            if (this.DataId != Guid.Empty)
            {
                data[MultiOptionAnswerRecord.DatabasePrimaryKeyName] = this.DataId;
            }

            // The conversion uses as, so a mismatched type argument gives null rather than an
            // exception. ToBusinessData<MultiOptionAnswerRecord>() returns the record, while
            // ToBusinessData<MailMerge>() returns null.
            return data as T;
        }
        #endregion

        #region ICacheData Member

        public bool StoreByName
        {
            get { return false; }
        }

        /// <summary>
        /// Group 1 is the only grouping turned on. Storage by name and by group 2 are off.
        /// </summary>
        public bool StoreByGroupId1
        {
            get { return true; }
        }

        public Guid CacheGroupId1
        {
            // Nullable Value throws InvalidOperationException when QuestionCatalogueId is null, so
            // an answer must have a catalogue id before this property is read.
            get { return this.QuestionCatalogueId.Value; }
        }

        public bool StoreByGroupId2
        {
            get { return false; }
        }

        /// <summary>
        /// This returns a fixed value, matching StoreByGroupId2 being false.
        /// </summary>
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
