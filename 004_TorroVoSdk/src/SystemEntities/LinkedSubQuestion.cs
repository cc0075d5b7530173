/*
 * Represents one row of the linkedsubquestion table in two forms. LinkedSubQuestionRecord keeps
 * its values in the BusinessData field store and exposes current, previous and changed-state
 * accessors keyed by lowercase column names. LinkedSubQuestion is a serializable instance with
 * plain auto-properties that derives from CachedInstance and implements ICacheData. Loaded rows
 * enter the instance one column at a time through SetValue, and ToBusinessData copies the instance
 * back into a fresh record. Both classes build DataQuery objects against the same table and
 * primary key, selecting the columns listed by LinkedSubQuestionRecord.GetFieldNames.
 */
using System;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    #region Record
    [DataContract]
    public class LinkedSubQuestionRecord : BusinessData
    {
        #region Constants
        /// <summary>
        /// Table and key names are repeated as constants in LinkedSubQuestion, and both classes
        /// pass them to their base constructors and queries, so the two copies must stay identical.
        /// </summary>
        public const string DatabaseTableName = "linkedsubquestion";
        public const string DatabasePrimaryKeyName = "linkedsubquestionid";
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds a new array on each call, so a caller may change the returned array without
        /// affecting later calls. It holds 14 column names, including the primary key, and every
        /// query in this document selects exactly these columns unless a caller passes its own
        /// list.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { 
				"colspan",
				"columnposition",
				"displaybottomborder",
				"displayleftborder",
				"displayrightborder",
				"displaytopborder",
				"identifier",
				DatabasePrimaryKeyName, 
				"parentquestionid",
				"questionid",
				"rowposition",
				"rowspan",
				"useborderproperties",
				"width",
			};
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Hands the table and key names to BusinessData, which the field accessors below rely on.
        /// </summary>
        public LinkedSubQuestionRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each typed property reads through GetFieldValue and writes through the indexer. The key
        /// string is the only link to the column, so it must match the spelling used in
        /// GetFieldNames, in Fields and in LinkedSubQuestion.SetValue.
        /// </summary>
        [IgnoreDataMember]
        public int? ColSpan
        {
            get { return GetFieldValue<int?>("colspan"); }
            set { this["colspan"] = value; }
        }

        [IgnoreDataMember]
        public int? ColumnPosition
        {
            get { return GetFieldValue<int?>("columnposition"); }
            set { this["columnposition"] = value; }
        }

        [IgnoreDataMember]
        public bool? DisplayBottomBorder
        {
            get { return GetFieldValue<bool?>("displaybottomborder"); }
            set { this["displaybottomborder"] = value; }
        }

        [IgnoreDataMember]
        public bool? DisplayLeftBorder
        {
            get { return GetFieldValue<bool?>("displayleftborder"); }
            set { this["displayleftborder"] = value; }
        }

        [IgnoreDataMember]
        public bool? DisplayRightBorder
        {
            get { return GetFieldValue<bool?>("displayrightborder"); }
            set { this["displayrightborder"] = value; }
        }

        [IgnoreDataMember]
        public bool? DisplayTopBorder
        {
            get { return GetFieldValue<bool?>("displaytopborder"); }
            set { this["displaytopborder"] = value; }
        }

        [IgnoreDataMember]
        public string Identifier
        {
            get { return GetFieldValue<string>("identifier"); }
            set { this["identifier"] = value; }
        }

        [IgnoreDataMember]
        public Guid? ParentQuestionId
        {
            // The two GUID columns are read through GetGuidValue rather than GetFieldValue, while
            // their setters still store the raw Guid? through the indexer.
            get { return GetGuidValue("parentquestionid"); }
            set { this["parentquestionid"] = value; }
        }
        
        [IgnoreDataMember]
        public Guid? QuestionId
        {
            get { return GetGuidValue("questionid"); }
            set { this["questionid"] = value; }
        }

        [IgnoreDataMember]
        public int? RowPosition
        {
            get { return GetFieldValue<int?>("rowposition"); }
            set { this["rowposition"] = value; }
        }

        [IgnoreDataMember]
        public int? RowSpan
        {
            get { return GetFieldValue<int?>("rowspan"); }
            set { this["rowspan"] = value; }
        }

        [IgnoreDataMember]
        public bool? UseBorderProperties
        {
            get { return GetFieldValue<bool?>("useborderproperties"); }
            set { this["useborderproperties"] = value; }
        }

        [IgnoreDataMember]
        public decimal? Width
        {
            get { return GetFieldValue<decimal?>("width"); }
            set { this["width"] = value; }
        }

        /// <summary>
        /// Shares the "parentquestionid" key with ParentQuestionId but goes through the
        /// reference-name helpers, so it reads and writes the display name kept for that reference
        /// rather than the Guid itself.
        /// </summary>
        [IgnoreDataMember]
        public string ParentQuestionIdName
        {
            get { return GetReferenceFieldValueName("parentquestionid"); }
            set { SetReferenceFieldValueName("parentquestionid", value); }
        }

        [IgnoreDataMember]
        public string QuestionIdName
        {
            get { return GetReferenceFieldValueName("questionid"); }
            set { SetReferenceFieldValueName("questionid", value); }
        }
		
		/// <summary>
		/// The Previous* properties are read-only. Each returns the value GetPreviousFieldValue
		/// holds for its column, which may differ from the current value after a setter has run.
		/// </summary>
		public int? PreviousColSpan
		{
			get { return GetPreviousFieldValue<int?>("colspan"); }
		}
 		
		public int? PreviousColumnPosition
		{
			get { return GetPreviousFieldValue<int?>("columnposition"); }
		}
 		
		public bool? PreviousDisplayBottomBorder
		{
			get { return GetPreviousFieldValue<bool?>("displaybottomborder"); }
		}
 		
		public bool? PreviousDisplayLeftBorder
		{
			get { return GetPreviousFieldValue<bool?>("displayleftborder"); }
		}
 		
		public bool? PreviousDisplayRightBorder
		{
			get { return GetPreviousFieldValue<bool?>("displayrightborder"); }
		}
 		
		public bool? PreviousDisplayTopBorder
		{
			get { return GetPreviousFieldValue<bool?>("displaytopborder"); }
		}
 		
		public string PreviousIdentifier
		{
			get { return GetPreviousFieldValue<string>("identifier"); }
		}
 		
		public Guid? PreviousParentQuestionId
		{
			get { return GetPreviousGuidValue("parentquestionid"); }
		}

        /// <summary>
        /// Previous-value counterpart of ParentQuestionIdName, read through the reference-name
        /// helper for the same column.
        /// </summary>
        public string PreviousParentQuestionIdName
        {
            get { return GetPreviousReferenceFieldValueName("parentquestionid"); }
        }
		
		public Guid? PreviousQuestionId
		{
			get { return GetPreviousGuidValue("questionid"); }
		}

        public string PreviousQuestionIdName
        {
            get { return GetPreviousReferenceFieldValueName("questionid"); }
        }
		
		public int? PreviousRowPosition
		{
			get { return GetPreviousFieldValue<int?>("rowposition"); }
		}
 		
		public int? PreviousRowSpan
		{
			get { return GetPreviousFieldValue<int?>("rowspan"); }
		}
 		
		public bool? PreviousUseBorderProperties
		{
			get { return GetPreviousFieldValue<bool?>("useborderproperties"); }
		}
 		
		public decimal? PreviousWidth
		{
			get { return GetPreviousFieldValue<decimal?>("width"); }
		}
		
		/// <summary>
		/// The *HasChanged flags simply forward the column name to HasChanged, so they report
		/// whatever change tracking BusinessData keeps for that key.
		/// </summary>
		public bool ColSpanHasChanged
		{
			get { return HasChanged("colspan"); }
		}

		public bool ColumnPositionHasChanged
		{
			get { return HasChanged("columnposition"); }
		}

		public bool DisplayBottomBorderHasChanged
		{
			get { return HasChanged("displaybottomborder"); }
		}

		public bool DisplayLeftBorderHasChanged
		{
			get { return HasChanged("displayleftborder"); }
		}

		public bool DisplayRightBorderHasChanged
		{
			get { return HasChanged("displayrightborder"); }
		}

		public bool DisplayTopBorderHasChanged
		{
			get { return HasChanged("displaytopborder"); }
		}

		public bool IdentifierHasChanged
		{
			get { return HasChanged("identifier"); }
		}

		public bool ParentQuestionIdHasChanged
		{
			get { return HasChanged("parentquestionid"); }
		}
		
		public bool QuestionIdHasChanged
		{
			get { return HasChanged("questionid"); }
		}
		
		public bool RowPositionHasChanged
		{
			get { return HasChanged("rowposition"); }
		}

		public bool RowSpanHasChanged
		{
			get { return HasChanged("rowspan"); }
		}

		public bool UseBorderPropertiesHasChanged
		{
			get { return HasChanged("useborderproperties"); }
		}

		public bool WidthHasChanged
		{
			get { return HasChanged("width"); }
		}
        #endregion
        #region Query Methods
        /// <summary>
        /// Selects only the columns passed in fields. The AND filter holds a single equality
        /// condition on the primary key, so at most the row with that id matches. If no fields are
        /// passed, params supplies an empty array, which goes to DataQuery unchanged.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var result = new DataQuery(DatabaseTableName, fields);
            result.PrimaryKeyName = DatabasePrimaryKeyName;
            result.Filter = new DataFilter(Enums.LogicalOperator.And);
            result.IncludeDisplayNameData = includeDisplayNameData;
            result.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return result;
        }
        /// <summary>
        /// Forwards includeFormattedData as the includeDisplayNameData flag of the static overload
        /// and selects every column from GetFieldNames.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// Adds no filter at all, so the query covers every row of the table. Unlike
        /// LinkedSubQuestion.RetrieveMultipleQuery, it has no inactive condition.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var result = new DataQuery(DatabaseTableName, GetFieldNames());
            result.PrimaryKeyName = DatabasePrimaryKeyName;
            return result;
        }
        #endregion

        #region Fields

        /// <summary>
        /// Column-name constants for callers, with the same spellings as the keys the properties
        /// use.
        /// </summary>
        public static class Fields
		{
 			public static readonly string ColSpan = "colspan";
 			public static readonly string ColumnPosition = "columnposition";
 			public static readonly string DisplayBottomBorder = "displaybottomborder";
 			public static readonly string DisplayLeftBorder = "displayleftborder";
 			public static readonly string DisplayRightBorder = "displayrightborder";
 			public static readonly string DisplayTopBorder = "displaytopborder";
 			public static readonly string Identifier = "identifier";
			/// <summary>
			/// "inactive" is in no GetFieldNames list, so the queries here never select it. It
			/// appears only as the filter column in LinkedSubQuestion.RetrieveMultipleQuery.
			/// </summary>
			public static readonly string Inactive = "inactive";
 			public static readonly string ParentQuestionId = "parentquestionid";
 			public static readonly string QuestionId = "questionid";
 			public static readonly string RowPosition = "rowposition";
 			public static readonly string RowSpan = "rowspan";
 			public static readonly string UseBorderProperties = "useborderproperties";
 			public static readonly string Width = "width";
		}

        #endregion
    }
    #endregion
    #region Instance
    /// <summary>
    /// Values live in auto-properties marked DataMember, so serialization carries them directly.
    /// The record's properties are marked IgnoreDataMember instead.
    /// </summary>
    [Serializable]
    [DataContract]
    public class LinkedSubQuestion : CachedInstance, ICacheData
    {
        #region Constants

        public const string DatabaseTableName = "linkedsubquestion";
        public const string DatabasePrimaryKeyName = "linkedsubquestionid";

        #endregion

        #region Constructors

        /// <summary>
        /// Passes the same table and key names as the record, which SetValue and ToBusinessData
        /// depend on when matching the primary key.
        /// </summary>
        public LinkedSubQuestion() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion
        #region Properties
        
		[DataMember]
        public int? ColSpan {get; set;}
		
		[DataMember]
        public int? ColumnPosition {get; set;}
		
		[DataMember]
        public bool? DisplayBottomBorder {get; set;}
		
		[DataMember]
        public bool? DisplayLeftBorder {get; set;}
		
		[DataMember]
        public bool? DisplayRightBorder {get; set;}
		
		[DataMember]
        public bool? DisplayTopBorder {get; set;}
		
		[DataMember]
        public string Identifier {get; set;}
		
		[DataMember]
        public Guid? ParentQuestionId {get; set;}
		
		[DataMember]
        public Guid? QuestionId {get; set;}
		
		[DataMember]
        public int? RowPosition {get; set;}
		
		[DataMember]
        public int? RowSpan {get; set;}
		
		[DataMember]
        public bool? UseBorderProperties {get; set;}
		
		[DataMember]
        public decimal? Width {get; set;}
		
        #endregion

        #region Query Methods
        /// <summary>
        /// Same shape as the record's static by-id query, always selecting every column. It leaves
        /// IncludeDisplayNameData unset, so the DataQuery default applies.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var result = new DataQuery(DatabaseTableName, LinkedSubQuestionRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };
            result.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return result;
        }

        /// <summary>
        /// When includeInactive is false, rows must have inactive equal to false. When it is true,
        /// no condition is added and every row is returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var result = new DataQuery(DatabaseTableName, LinkedSubQuestionRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) result.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return result;
        }
        #endregion

        /// <summary>
        /// Loads one column value into the matching property. A null value returns early, so the
        /// property keeps whatever it held before and is never cleared to null. Field names are
        /// lowercased before matching, and unknown names fall through the switch without effect.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }
            switch (field.ToLower())
            {
                case "colspan":
                    // The nullable casts unbox, so the boxed value must have exactly the
                    // property's underlying type. For example, a boxed int 2 sets ColSpan to 2,
                    // but a boxed long 2 throws InvalidCastException.
                    ColSpan = (int?)value;
                    break;

                case "columnposition":
                    ColumnPosition = (int?)value;
                    break;

                case "displaybottomborder":
                    DisplayBottomBorder = (bool?)value;
                    break;

                case "displayleftborder":
                    DisplayLeftBorder = (bool?)value;
                    break;

                case "displayrightborder":
                    DisplayRightBorder = (bool?)value;
                    break;

                case "displaytopborder":
                    DisplayTopBorder = (bool?)value;
                    break;

                case "identifier":
                    Identifier = (string)value;
                    break;

                case "parentquestionid":
                    // GUID columns go through the base ToGuid helper instead of a cast, so the
                    // stored value need not already be a boxed Guid.
                    ParentQuestionId = ToGuid(value);
                    break;

                case "questionid":
                    QuestionId = ToGuid(value);
                    break;

                case "rowposition":
                    RowPosition = (int?)value;
                    break;

                case "rowspan":
                    RowSpan = (int?)value;
                    break;

                case "useborderproperties":
                    UseBorderProperties = (bool?)value;
                    break;

                case "width":
                    Width = (decimal?)value;
                    break;

                // Works as a case label because DatabasePrimaryKeyName is a const. It takes .Value
                // of the converted key, so the conversion must yield a Guid here. Id is set to the
                // same value as DataId, which keeps the two identical.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }
        #region To Business Data
        /// <summary>
        /// Copies all 13 properties into a new LinkedSubQuestionRecord, nulls included, so unset
        /// properties become null fields. The key is written only when DataId is not Guid.Empty, so
        /// a new instance yields a record with no primary key value. Because the result is cast
        /// with as, a T that is not compatible with LinkedSubQuestionRecord makes this return null.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var result = new LinkedSubQuestionRecord();

            result["colspan"] = ColSpan;
            result["columnposition"] = ColumnPosition;
            result["displaybottomborder"] = DisplayBottomBorder;
            result["displayleftborder"] = DisplayLeftBorder;
            result["displayrightborder"] = DisplayRightBorder;
            result["displaytopborder"] = DisplayTopBorder;
            result["identifier"] = Identifier;
            result["parentquestionid"] = ParentQuestionId;
            result["questionid"] = QuestionId;
            result["rowposition"] = RowPosition;
            result["rowspan"] = RowSpan;
            result["useborderproperties"] = UseBorderProperties;
            result["width"] = Width;
            if (DataId != Guid.Empty)
            {
                result[DatabasePrimaryKeyName] = DataId;
            }
            return result as T;
        }

        #endregion
        /// <summary>
        /// Name is the text form of DataId, for example "00000000-0000-0000-0000-000000000000" for
        /// an instance whose key was never set.
        /// </summary>
        public string Name
        {
            get
            {
                return DataId.ToString();
            }
        }

        /// <summary>
        /// Together with StoreByGroupId1 and StoreByGroupId2, these flags tell the cache to group
        /// entries only by the first group id, never by name or by the second id.
        /// </summary>
        public bool StoreByName
        {
            get { return false; }
        }

        public bool StoreByGroupId1
        {
            get { return true; }
        }

        /// <summary>
        /// Groups cached entries by parent question. Reading .Value on a null ParentQuestionId
        /// throws InvalidOperationException, so every instance must have a parent before this
        /// property is read.
        /// </summary>
        public Guid CacheGroupId1
        {
            get
            {
                return ParentQuestionId.Value;
            }
        }

        public bool StoreByGroupId2
        {
            get { return false; }
        }

        /// <summary>
        /// Paired with StoreByGroupId2 returning false, this returns Guid.Empty.
        /// </summary>
        public Guid CacheGroupId2
        {
            get
            {
                return Guid.Empty;
            }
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
	}
    #endregion
}
