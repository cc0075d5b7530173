/*
 * Maps three tables (documentfieldquery, documentlistfield, documentlistfieldcolumn) to SDK types
 * of two kinds: cached instances with plain auto-properties, and record classes whose properties
 * read and write named columns through base-class storage. A cached instance builds its load
 * queries from the matching record's column list. It takes loaded values one column at a time
 * through SetValue and turns itself back into a record with ToBusinessData, which copies each
 * property under the same lower-case column name. The record classes also expose, per column, a
 * previous value and a changed flag, both answered by base lookups on the column name. Because
 * every step keys on these strings, a column name must be spelled the same in GetFieldNames,
 * SetValue, ToBusinessData and the Fields classes.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;
using System.Xml;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// クエリを表すデータクラスです。
    /// </summary>
    [Serializable, DataContract]
    public class DocumentFieldQuery : CachedInstance, ICacheData
    {
        #region Constant

        /// <summary>
        /// These are const, which is why SetValue can use DatabasePrimaryKeyName and
        /// PrimaryFieldName as switch case labels; a static readonly field could not appear there.
        /// </summary>
        public const string DatabaseTableName = "documentfieldquery";
        public const string DatabasePrimaryKeyName = "documentfieldqueryid";
        public const string PrimaryFieldName = "queryname";

        #endregion

        #region Constructor

        /// <summary>
        /// Hands the table and primary key names to CachedInstance; no property is given a value
        /// here, so every nullable property starts as null until SetValue fills it.
        /// </summary>
        public DocumentFieldQuery() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #endregion

        #region Properties

        /// <summary>
        /// SetValue fills Aggregate and AggregateDisplayId by unboxing casts, so the loaded values
        /// must be a boxed bool and a boxed int; any other boxed type, such as a long, throws
        /// InvalidCastException.
        /// </summary>
        [DataMember]
        public bool? Aggregate { get; set; }

        [DataMember]
        public int? AggregateDisplayId { get; set; }

        /// <summary>
        /// Unlike the bool and int columns, the Guid columns are not cast directly in SetValue but
        /// are converted through ToGuid.
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectTypeId { get; set; }

        [DataMember]
        public Guid? plugintypeid { get; set; }

        [DataMember]
        public string QueryName { get; set; }

        /// <summary>
        /// GetBusinessObjectName parses this text and expects a DataQuery root element that carries
        /// a TableName attribute.
        /// </summary>
        [DataMember]
        public string QueryXml { get; set; }

        [DataMember]
        public Guid? SnapshotDocumentFieldQueryId { get; set; }

        #endregion

        #region Infrastructure

        /// <summary>
        /// Builds a query over this table that selects the columns listed by
        /// DocumentFieldQueryRecord.GetFieldNames and keeps only the row whose primary key equals
        /// id. The condition is placed under an And filter that is created in the initializer.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery result = new DataQuery(DatabaseTableName, DocumentFieldQueryRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            result.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Eq, id, null);
            return result;
        }

        /// <summary>
        /// Uses the same table and column list as RetrieveByIdQuery, but no Filter is assigned in
        /// the initializer, and no key condition is added.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery result = new DataQuery(DatabaseTableName, DocumentFieldQueryRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            // When includeInactive is false, only rows whose inactive column equals false are
            // returned. When it is true, no condition is added, so every row in the table is
            // returned.
            if (!includeInactive)
            {
                result.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Eq, false, null);
            }
            return result;
        }

        /// <summary>
        /// Assigns one loaded column to its property. A null value returns at once, so the property
        /// keeps what it held before rather than being cleared. Names are compared after ToLower,
        /// so "QueryXml" and "queryxml" reach the same case, and a name with no case is ignored
        /// without error.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (null == value)
            {
                return;
            }

            // ToLower is called on field directly, so a null field name throws
            // NullReferenceException; only value is checked for null.
            switch (field.ToLower())
            {
                case "aggregate":
                    // This is an unboxing cast: a boxed bool becomes bool?, while a boxed int or a
                    // string throws InvalidCastException.
                    Aggregate = (bool?)value;
                    break;
                case "aggregatedisplayid":
                    AggregateDisplayId = (int?)value;
                    break;
                case "businessobjecttypeid":
                    BusinessObjectTypeId = ToGuid(value);
                    break;
                case "plugintypeid":
                    plugintypeid = ToGuid(value);
                    break;
                // PrimaryFieldName is "queryname", so this case fills QueryName.
                case PrimaryFieldName:
                    QueryName = (string)value;
                    break;
                case "queryxml":
                    QueryXml = (string)value;
                    break;
                case "snapshotdocumentfieldqueryid":
                    SnapshotDocumentFieldQueryId = ToGuid(value);
                    break;
                // DataId and Id are set together, so the two identifiers always match after the
                // key column is loaded. Calling .Value on the ToGuid result throws
                // InvalidOperationException whenever ToGuid gives null.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Writes every property into a new record under its column name, nulls included, so a
        /// property that was never loaded still appears in the record as null rather than being
        /// absent.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            DocumentFieldQueryRecord result = new DocumentFieldQueryRecord();
            result["aggregate"] = Aggregate;
            result["aggregatedisplayid"] = AggregateDisplayId;
            result["businessobjecttypeid"] = BusinessObjectTypeId;
            result["plugintypeid"] = plugintypeid;
            result[PrimaryFieldName] = QueryName;
            result["queryxml"] = QueryXml;
            result["snapshotdocumentfieldqueryid"] = SnapshotDocumentFieldQueryId;
            // The key is copied only for an instance that already has an id. For example, a new
            // instance whose DataId is Guid.Empty produces a record without a documentfieldqueryid
            // entry.
            if (this.DataId != Guid.Empty)
            {
                result[DatabasePrimaryKeyName] = this.DataId;
            }
            // The as operator gives null, not an exception, when T is not DocumentFieldQueryRecord
            // or one of its base types.
            return result as T;
        }

        #endregion

        #region ICacheData methods

        /// <summary>
        /// A null AggregateDisplayId maps to the enum's value 0. Any other number is cast
        /// unchanged: for example, 3 becomes (AggregateDisplay)3 even if the enum declares no
        /// member with that value.
        /// </summary>
        public AggregateDisplay DisplayAggregateAs => (AggregateDisplay)(AggregateDisplayId == null ? 0 : AggregateDisplayId);	// enum より

        /// <summary>
        /// The cache name is the query's own name, taken from the queryname column.
        /// </summary>
        public string Name => QueryName;
        /// <summary>
        /// Every StoreBy flag returns false. The group members return this instance's own DataId
        /// for group 1 and Guid.Empty for group 2, and the field-name members return empty strings.
        /// </summary>
        public bool StoreByName => false;

        public bool StoreByGroupId1 => false;

        public Guid CacheGroupId1 => DataId;

        public bool StoreByGroupId2 => false;

        public Guid CacheGroupId2 => Guid.Empty;

        public string GroupId1Field => "";

        public string GroupId2Field => "";
        public string CacheNameField => "";

        /// <summary>
        /// Reads the TableName attribute of the DataQuery root element in QueryXml. It returns an
        /// empty string in three cases: when IsEmpty reports the text empty, when the root is not a
        /// DataQuery element, or when anything in the try block throws, such as LoadXml on
        /// malformed XML. It returns null when the element exists but has no TableName attribute.
        /// </summary>
        public string GetBusinessObjectName()
        {
            try
            {
                if (QueryXml.IsEmpty())
                {
                    return string.Empty;
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(QueryXml);
                // A bare name selected from the document node matches only the top-level element.
                // So <DataQuery TableName="a"/> yields "a", but <Root><DataQuery
                // TableName="a"/></Root> finds nothing and yields an empty string.
                XmlNode dataQueryNode = doc.SelectSingleNode("DataQuery");
                if (dataQueryNode == null)
                {
                    return string.Empty;
                }

                // The null-conditional operator gives null, not an empty string, when the
                // TableName attribute is missing.
                return dataQueryNode.Attributes["TableName"]?.Value;
            }
            catch
            {
                // Any exception type lands here, so callers never see a parse failure and cannot
                // tell it from an empty query.
                return string.Empty;
            }
        }

        #endregion
    }

    /// <summary>
    /// 文書フィールド一覧エンティティ のデータクラスです。
    /// </summary>
    [DataContract]
    public class DocumentListFieldRecord : BusinessData
    {
        /// <summary>
        /// These constants have the same values as those on DocumentListField, so both classes
        /// describe the same documentlistfield table and key.
        /// </summary>
        public const string DatabaseTableName = "documentlistfield";

        public const string DatabasePrimaryKeyName = "documentlistfieldid";

        public const string PrimaryFieldName = "displayname";

        /// <summary>
        /// These are the columns that the DocumentListField load queries select. A new array is
        /// created on each call, so a caller can change its copy without affecting later calls. The
        /// inactive column that RetrieveMultipleQuery filters on is not in this list.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { "displayborder", "displayhandlerid", "displayheader", "displayname", "documentfieldqueryid", "documentlistfieldid", "fieldname", "hideduplicatedrows", "listformatid", "titlecolumnwidth", "validforexport" };
        }

        /// <summary>
        /// The base receives string literals rather than the constants above, so changing
        /// DatabaseTableName or DatabasePrimaryKeyName does not change what this constructor
        /// passes.
        /// </summary>
        public DocumentListFieldRecord() : base("documentlistfield", "documentlistfieldid") { }

        #region Properties

        //One-To-One, Fields

        [IgnoreDataMember]
        public bool? DisplayBorder { get { return GetFieldValue<bool?>("displayborder"); } set { this["displayborder"] = value; } }

        /// <summary>
        /// 表示ハンドラ
        /// </summary>
        [IgnoreDataMember]
        public Guid? DisplayHandlerId
        {
            // Guid columns are read through GetGuidValue instead of GetFieldValue<Guid?>, while
            // the setter stores the value under the column name as given.
            get { return GetGuidValue("displayhandlerid"); }
            set { this["displayhandlerid"] = value; }
        }

        /// <summary>
        /// IgnoreDataMember leaves these typed wrappers out of data-contract serialization. Their
        /// values exist only in the base storage, under the column names.
        /// </summary>
        [IgnoreDataMember]
        public bool? DisplayHeader { get { return GetFieldValue<bool?>("displayheader"); } set { this["displayheader"] = value; } }

        [IgnoreDataMember]
        public string DisplayName { get { return GetFieldValue<string>("displayname"); } set { this["displayname"] = value; } }

        [IgnoreDataMember]
        public Guid? DocumentFieldQueryId
        {
            get { return GetGuidValue("documentfieldqueryid"); }
            set { this["documentfieldqueryid"] = value; }
        }

        [IgnoreDataMember]
        public string FieldName { get { return GetFieldValue<string>("fieldname"); } set { this["fieldname"] = value; } }

        [IgnoreDataMember]
        public bool? HideDuplicatedRows { get { return GetFieldValue<bool?>("hideduplicatedrows"); } set { this["hideduplicatedrows"] = value; } }

        /// <summary>
        /// This is the raw stored number; DocumentListField.ListFormat turns the same column into a
        /// DocumentListFormat, and reads null as Unknown.
        /// </summary>
        [IgnoreDataMember]
        public int? ListFormatId { get { return GetFieldValue<int?>("listformatid"); } set { this["listformatid"] = value; } }

        [IgnoreDataMember]
        public decimal? TitleColumnWidth { get { return GetFieldValue<decimal?>("titlecolumnwidth"); } set { this["titlecolumnwidth"] = value; } }

        //One-To-One, references

        [IgnoreDataMember]
        public string DisplayHandlerIdName
        {
            // The IdName properties read and write a name kept by the base for the reference
            // column; they never touch the id value stored in that column.
            get { return GetReferenceFieldValueName("displayhandlerid"); }
            set { SetReferenceFieldValueName("displayhandlerid", value); }
        }

        [IgnoreDataMember]
        public string DocumentFieldQueryIdName
        {
            get { return GetReferenceFieldValueName("documentfieldqueryid"); }
            set { SetReferenceFieldValueName("documentfieldqueryid", value); }
        }

        [IgnoreDataMember]
        public string ListFormatIdName
        {
            get { return GetReferenceFieldValueName("listformatid"); }
            set { SetReferenceFieldValueName("listformatid", value); }
        }

        //One-To-One, picklist reference

        [IgnoreDataMember]
        public string ListFormatIdCode { get { return GetPickListCode("listformatid"); } }

        #endregion Properties

        #region Preivous Properties

        //One-To-One, Fields

        public bool? PreviousDisplayBorder =>
                GetPreviousFieldValue<bool?>("displayborder");

        /// <summary>
        /// Each Previous property asks the base for the earlier value of one column. The Guid
        /// columns go through GetPreviousGuidValue and are then cast explicitly to Guid?.
        /// </summary>
        public Guid? PreviousDisplayHandlerId =>
                (Guid?)GetPreviousGuidValue("displayhandlerid");

        public bool? PreviousDisplayHeader =>
                GetPreviousFieldValue<bool?>("displayheader");

        public string PreviousDisplayName =>
                GetPreviousFieldValue<string>("displayname");

        public Guid? PreviousDocumentFieldQueryId =>
                (Guid?)GetPreviousGuidValue("documentfieldqueryid");

        public string PreviousFieldName =>
                GetPreviousFieldValue<string>("fieldname");

        public bool? PreviousHideDuplicatedRows =>
                GetPreviousFieldValue<bool?>("hideduplicatedrows");

        public int? PreviousListFormatId =>
                GetPreviousFieldValue<int?>("listformatid");

        public decimal? PreviousTitleColumnWidth =>
                GetPreviousFieldValue<decimal?>("titlecolumnwidth");

        //One-To-One, references

        public string PreviousDisplayHandlerIdName
        {
            // The previous reference names are read-only; only the current IdName properties have
            // setters.
            get { return GetPreviousReferenceFieldValueName("displayhandlerid"); }
        }

        public string PreviousDocumentFieldQueryIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentfieldqueryid"); }
        }

        public string PreviousListFormatIdName
        {
            get { return GetPreviousReferenceFieldValueName("listformatid"); }
        }

        #endregion Preivous Properties

        #region Has Changed Properties

        /// <summary>
        /// Each HasChanged property passes a single column name to the base, so its answer depends
        /// only on how the base tracks changes for that key.
        /// </summary>
        public bool DisplayBorderHasChanged
        {
            get { return HasChanged("displayborder"); }
        }

        public bool DisplayHandlerIdHasChanged
        {
            get { return HasChanged("displayhandlerid"); }
        }

        public bool DisplayHeaderHasChanged
        {
            get { return HasChanged("displayheader"); }
        }

        public bool DisplayNameHasChanged
        {
            get { return HasChanged("displayname"); }
        }

        public bool DocumentFieldQueryIdHasChanged
        {
            get { return HasChanged("documentfieldqueryid"); }
        }

        public bool FieldNameHasChanged
        {
            get { return HasChanged("fieldname"); }
        }

        public bool HideDuplicatedRowsHasChanged
        {
            get { return HasChanged("hideduplicatedrows"); }
        }

        public bool ListFormatIdHasChanged
        {
            get { return HasChanged("listformatid"); }
        }

        public bool TitleColumnWidthHasChanged
        {
            get { return HasChanged("titlecolumnwidth"); }
        }

        #endregion Has Changed Properties

        /// <summary>
        /// These column names are static readonly rather than const. Unlike
        /// DocumentListFieldColumnRecord.Fields, they cannot be used as switch case labels or
        /// attribute arguments.
        /// </summary>
        public static class Fields
        {
            public static readonly string DisplayBorder = "displayborder";

            public static readonly string DisplayHandlerId = "displayhandlerid";

            public static readonly string DisplayHeader = "displayheader";

            public static readonly string DisplayName = "displayname";

            public static readonly string DocumentFieldQueryId = "documentfieldqueryid";

            public static readonly string FieldName = "fieldname";

            public static readonly string HideDuplicatedRows = "hideduplicatedrows";

            /// <summary>
            /// This names the column that RetrieveMultipleQuery filters on. This record has no
            /// typed property for it, and GetFieldNames does not list it.
            /// </summary>
            public static readonly string Inactive = "inactive";

            public static readonly string ListFormatId = "listformatid";

            public static readonly string TitleColumnWidth = "titlecolumnwidth";
        }
    }

    // 文書フィールド一覧 クラス
    /// <summary>
    /// 文書フィールド一覧 のデータクラスです。
    /// </summary>
    [Serializable, DataContract]
    public class DocumentListField : CachedInstance, ICacheData
    {
        /// <summary>データベースのテーブル名。</summary>
        public const string DatabaseTableName = "documentlistfield";

        /// <summary>データベースの主キー項目名。</summary>
        public const string DatabasePrimaryKeyName = "documentlistfieldid";

        /// <summary>データベースの主項目名。</summary>
        public const string PrimaryFieldName = "displayname";

        /// <summary>コンストラクタ。</summary>
        public DocumentListField() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        // 列
        #region 項目定義

        /// <summary>
        /// 表示罫線
        /// </summary>
        [DataMember]
        public bool? DisplayBorder { get; set; }

        /// <summary>
        /// 表示ハンドラ
        /// </summary>
        [DataMember]
        public Guid? DisplayHandlerId { get; set; }

        /// <summary>
        /// 表示ヘッダー
        /// </summary>
        [DataMember]
        public bool? DisplayHeader { get; set; }

        /// <summary>
        /// 表示名称
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// クエリ
        /// </summary>
        [DataMember]
        public Guid? DocumentFieldQueryId { get; set; }

        /// <summary>
        /// フィールド名
        /// </summary>
        [DataMember]
        public string FieldName { get; set; }

        /// <summary>
        /// リスト重複非表示
        /// </summary>
        [DataMember]
        public bool? HideDuplicatedRows { get; set; }

        /// <summary>
        /// リスト形式
        /// </summary>
        [DataMember]
        public int? ListFormatId { get; set; }

        /// <summary>
        /// タイトル幅
        /// </summary>
        [DataMember]
        public decimal? TitleColumnWidth { get; set; }

        #endregion 項目定義

        #region Infrastructure

        /// <summary>
        /// ID検索用のクエリー
        /// </summary>
        /// <param name="id">検索ID</param>
        /// <returns>SQL</returns>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Has the same shape as DocumentFieldQuery.RetrieveByIdQuery but selects
            // DocumentListFieldRecord's columns. A column added to that array is therefore loaded
            // here and passed to SetValue, which needs a matching case for it to reach a property.
            DataQuery result = new DataQuery(DatabaseTableName, DocumentListFieldRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            result.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Eq, id, null);
            return result;
        }

        /// <summary>
        /// メタデータの取得処理
        /// </summary>
        /// <param name="includeInactive">無効表示</param>
        /// <returns>SQL</returns>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // As in DocumentFieldQuery, no Filter is assigned here. The only possible condition is
            // the inactive check below.
            DataQuery result = new DataQuery(DatabaseTableName, DocumentListFieldRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            // With includeInactive false, rows are limited to those whose inactive column equals
            // false; with true, every row is returned.
            if (!includeInactive)
            {
                result.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Eq, false, null);
            }
            return result;
        }

        /// <summary>
        /// データクラスの項目名から、プロパティに設定します。
        /// </summary>
        /// <param name="field">項目名</param>
        /// <param name="value">値</param>
        internal override void SetValue(string field, object value)
        {
            // A null column value leaves the property unchanged instead of clearing it, so loading
            // a null over an earlier value keeps the earlier value.
            if (null == value)
            {
                return;
            }

            // Names are matched in lower case. A loaded column with no case, inactive among them,
            // is skipped.
            switch (field.ToLower())
            {
                case "displayborder":
                    // Unboxing casts require the exact boxed type, so this column must arrive as a
                    // boxed bool.
                    this.DisplayBorder = (bool?)value;
                    break;
                case "displayhandlerid":
                    this.DisplayHandlerId = ToGuid(value);
                    break;
                case "displayheader":
                    this.DisplayHeader = (bool?)value;
                    break;
                case "displayname":
                    this.DisplayName = (string)value;
                    break;
                case "documentfieldqueryid":
                    this.DocumentFieldQueryId = ToGuid(value);
                    break;
                case "fieldname":
                    this.FieldName = (string)value;
                    break;
                case "hideduplicatedrows":
                    this.HideDuplicatedRows = (bool?)value;
                    break;
                case "listformatid":
                    // listformatid must arrive as a boxed int; a boxed short or long throws
                    // InvalidCastException here.
                    this.ListFormatId = (int?)value;
                    break;
                case "titlecolumnwidth":
                    // titlecolumnwidth must arrive as a boxed decimal; a boxed double throws
                    // InvalidCastException.
                    this.TitleColumnWidth = (decimal?)value;
                    break;
                // DataId and Id are given the same Guid. The .Value call throws when ToGuid gives
                // null.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// データクラスの値を設定します。
        /// </summary>
        /// <returns>データクラス</returns>
        public override T ToBusinessData<T>()
        {
            // Mirrors each property into a fresh record under the same column names. For example,
            // after the copy, result.DisplayName reads back this.DisplayName through the record's
            // getter.
            DocumentListFieldRecord result = new DocumentListFieldRecord();
            result["displayborder"] = DisplayBorder;
            result["displayhandlerid"] = DisplayHandlerId;
            result["displayheader"] = DisplayHeader;
            result["displayname"] = DisplayName;
            result["documentfieldqueryid"] = DocumentFieldQueryId;
            result["fieldname"] = FieldName;
            result["hideduplicatedrows"] = HideDuplicatedRows;
            result["listformatid"] = ListFormatId;
            result["titlecolumnwidth"] = TitleColumnWidth;
            // Only an instance with a non-empty DataId passes its key on, so a record built from a
            // new instance has no documentlistfieldid entry.
            if (this.DataId != Guid.Empty)
            {
                result[DatabasePrimaryKeyName] = this.DataId;
            }
            // Gives null instead of throwing when T is not DocumentListFieldRecord or one of its
            // base types.
            return result as T;
        }

        #endregion

        #region ICacheData methods

        /// <summary>
        /// 一覧右側の表示形式。
        /// </summary>
        public DocumentListFormat ListFormat =>
            ListFormatId == null ? DocumentListFormat.Unknown : (DocumentListFormat)ListFormatId; // listforamtid はenumから取得

        /// <summary>
        /// エンティティ名を返します。
        /// </summary>
        public string Name => FieldName;

        /// <summary>
        /// キーで作成するかのフラグを返します。
        /// </summary>
        public bool StoreByName => false;

        /// <summary>
        /// ID filed1で作成するかのフラグを返します。
        /// </summary>
        public bool StoreByGroupId1 => false;

        /// <summary>
        /// ビジネスデータのID filed1の値を返します。
        /// </summary>
        public Guid CacheGroupId1 => this.DataId;

        /// <summary>
        /// ID filed2で作成するかのフラグを返します。
        /// </summary>
        public bool StoreByGroupId2 => false;

        /// <summary>
        /// ID filed2の値を返します。
        /// </summary>
        public Guid CacheGroupId2 => Guid.Empty;

        /// <summary>
        /// ID filed1のプロパティ名を返します。
        /// </summary>
        public string GroupId1Field => "";

        /// <summary>
        /// ID filed2のプロパティ名を返します。
        /// </summary>
        public string GroupId2Field => "";
        /// <summary>
        /// Returns an empty string, as GroupId1Field and GroupId2Field do. Name above returns
        /// FieldName, not the displayname column that PrimaryFieldName points to.
        /// </summary>
        public string CacheNameField => "";

        #endregion
    }

    /// <summary>
    /// 文書フィールド一覧項目 のデータクラスです。
    /// </summary>
    [DataContract]
    public class DocumentListFieldColumnRecord : BusinessData
    {
        /// <summary>
        /// The table, key and primary field names are repeated as literals in the constructor
        /// below, so the two places must be kept equal by hand.
        /// </summary>
        public const string DatabaseTableName = "documentlistfieldcolumn";

        public const string DatabasePrimaryKeyName = "documentlistfieldcolumnid";

        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Returns the seventeen columns that a load selects, in a new array on each call. The
        /// inactive column named in Fields is not among them.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { "alternativefieldname", "bold", "displayposition", "documentfieldqueryid", "documentlistfieldcolumnid", "documentlistfieldid", "fontcolorid", "fontsizeid", "headerlocalizedstringid", "headertext", "hideheader", "name", "picklistdisplayid", "subheading", "subheadinglocalizedstringid", "visible", "width" };
        }

        /// <summary>
        /// Passes literals equal to DatabaseTableName and DatabasePrimaryKeyName to the base.
        /// </summary>
        public DocumentListFieldColumnRecord() : base("documentlistfieldcolumn", "documentlistfieldcolumnid") { }

        #region Properties

        //One-To-One, Fields

        [IgnoreDataMember]
        public string AlternativeFieldName { get { return GetFieldValue<string>("alternativefieldname"); } set { this["alternativefieldname"] = value; } }

        /// <summary>
        /// The nullable field properties read through GetFieldValue with the column's CLR type and
        /// write the given value under the column name.
        /// </summary>
        [IgnoreDataMember]
        public bool? Bold { get { return GetFieldValue<bool?>("bold"); } set { this["bold"] = value; } }

        [IgnoreDataMember]
        public int? DisplayPosition { get { return GetFieldValue<int?>("displayposition"); } set { this["displayposition"] = value; } }

        [IgnoreDataMember]
        public Guid? DocumentFieldQueryId
        {
            // The Guid columns use GetGuidValue for reading, as in DocumentListFieldRecord.
            get { return GetGuidValue("documentfieldqueryid"); }
            set { this["documentfieldqueryid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? DocumentListFieldId
        {
            // Holds the key of the documentlistfield row that this column row belongs to.
            // DocumentListFieldIdName gives the base-kept name for that reference.
            get { return GetGuidValue("documentlistfieldid"); }
            set { this["documentlistfieldid"] = value; }
        }

        /// <summary>
        /// FontColorId and FontSizeId store plain numbers; their picklist codes are read separately
        /// through FontColorIdCode and FontSizeIdCode on the same column names.
        /// </summary>
        [IgnoreDataMember]
        public int? FontColorId { get { return GetFieldValue<int?>("fontcolorid"); } set { this["fontcolorid"] = value; } }

        [IgnoreDataMember]
        public int? FontSizeId { get { return GetFieldValue<int?>("fontsizeid"); } set { this["fontsizeid"] = value; } }

        /// <summary>
        /// HeaderLocalizedStringId and HeaderText are stored side by side. Nothing in this class
        /// chooses between them.
        /// </summary>
        [IgnoreDataMember]
        public Guid? HeaderLocalizedStringId
        {
            get { return GetGuidValue("headerlocalizedstringid"); }
            set { this["headerlocalizedstringid"] = value; }
        }

        [IgnoreDataMember]
        public string HeaderText { get { return GetFieldValue<string>("headertext"); } set { this["headertext"] = value; } }

        [IgnoreDataMember]
        public bool? HideHeader { get { return GetFieldValue<bool?>("hideheader"); } set { this["hideheader"] = value; } }

        [IgnoreDataMember]
        public string Name { get { return GetFieldValue<string>("name"); } set { this["name"] = value; } }

        [IgnoreDataMember]
        public int? PicklistDisplayId { get { return GetFieldValue<int?>("picklistdisplayid"); } set { this["picklistdisplayid"] = value; } }

        /// <summary>
        /// SubHeading pairs with SubHeadingLocalizedStringId the same way HeaderText pairs with
        /// HeaderLocalizedStringId.
        /// </summary>
        [IgnoreDataMember]
        public string SubHeading { get { return GetFieldValue<string>("subheading"); } set { this["subheading"] = value; } }

        [IgnoreDataMember]
        public Guid? SubHeadingLocalizedStringId
        {
            get { return GetGuidValue("subheadinglocalizedstringid"); }
            set { this["subheadinglocalizedstringid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Visible { get { return GetFieldValue<bool?>("visible"); } set { this["visible"] = value; } }

        [IgnoreDataMember]
        public decimal? Width { get { return GetFieldValue<decimal?>("width"); } set { this["width"] = value; } }

        //One-To-One, references

        [IgnoreDataMember]
        public string DocumentFieldQueryIdName
        {
            // Each reference column has an IdName property that reads and writes a name through
            // the base, separate from the id itself.
            get { return GetReferenceFieldValueName("documentfieldqueryid"); }
            set { SetReferenceFieldValueName("documentfieldqueryid", value); }
        }

        [IgnoreDataMember]
        public string DocumentListFieldIdName
        {
            get { return GetReferenceFieldValueName("documentlistfieldid"); }
            set { SetReferenceFieldValueName("documentlistfieldid", value); }
        }

        [IgnoreDataMember]
        public string FontColorIdName
        {
            get { return GetReferenceFieldValueName("fontcolorid"); }
            set { SetReferenceFieldValueName("fontcolorid", value); }
        }

        [IgnoreDataMember]
        public string FontSizeIdName
        {
            get { return GetReferenceFieldValueName("fontsizeid"); }
            set { SetReferenceFieldValueName("fontsizeid", value); }
        }

        [IgnoreDataMember]
        public string HeaderLocalizedStringIdName
        {
            get { return GetReferenceFieldValueName("headerlocalizedstringid"); }
            set { SetReferenceFieldValueName("headerlocalizedstringid", value); }
        }

        [IgnoreDataMember]
        public string PicklistDisplayIdName
        {
            get { return GetReferenceFieldValueName("picklistdisplayid"); }
            set { SetReferenceFieldValueName("picklistdisplayid", value); }
        }

        [IgnoreDataMember]
        public string SubHeadingLocalizedStringIdName
        {
            get { return GetReferenceFieldValueName("subheadinglocalizedstringid"); }
            set { SetReferenceFieldValueName("subheadinglocalizedstringid", value); }
        }

        //One-To-One, picklist reference

        [IgnoreDataMember]
        public string FontColorIdCode { get { return GetPickListCode("fontcolorid"); } }

        /// <summary>
        /// The Code properties are read-only and come from GetPickListCode on the column name.
        /// </summary>
        [IgnoreDataMember]
        public string FontSizeIdCode { get { return GetPickListCode("fontsizeid"); } }

        [IgnoreDataMember]
        public string PicklistDisplayIdCode { get { return GetPickListCode("picklistdisplayid"); } }

        #endregion Properties

        #region Preivous Properties

        //One-To-One, Fields

        public string PreviousAlternativeFieldName =>
                GetPreviousFieldValue<string>("alternativefieldname");

        /// <summary>
        /// The Previous values come from the base for the same column keys that the current
        /// properties use.
        /// </summary>
        public bool? PreviousBold =>
                GetPreviousFieldValue<bool?>("bold");

        public int? PreviousDisplayPosition =>
                GetPreviousFieldValue<int?>("displayposition");

        /// <summary>
        /// The previous Guid values pass through GetPreviousGuidValue and an explicit cast to
        /// Guid?.
        /// </summary>
        public Guid? PreviousDocumentFieldQueryId =>
                (Guid?)GetPreviousGuidValue("documentfieldqueryid");

        public Guid? PreviousDocumentListFieldId =>
                (Guid?)GetPreviousGuidValue("documentlistfieldid");

        public int? PreviousFontColorId =>
                GetPreviousFieldValue<int?>("fontcolorid");

        public int? PreviousFontSizeId =>
                GetPreviousFieldValue<int?>("fontsizeid");

        public Guid? PreviousHeaderLocalizedStringId =>
                (Guid?)GetPreviousGuidValue("headerlocalizedstringid");

        public string PreviousHeaderText =>
                GetPreviousFieldValue<string>("headertext");

        public bool? PreviousHideHeader =>
                GetPreviousFieldValue<bool?>("hideheader");

        public string PreviousName =>
                GetPreviousFieldValue<string>("name");

        public int? PreviousPicklistDisplayId =>
                GetPreviousFieldValue<int?>("picklistdisplayid");

        public string PreviousSubHeading =>
                GetPreviousFieldValue<string>("subheading");

        public Guid? PreviousSubHeadingLocalizedStringId =>
                (Guid?)GetPreviousGuidValue("subheadinglocalizedstringid");

        public bool? PreviousVisible =>
                GetPreviousFieldValue<bool?>("visible");

        public decimal? PreviousWidth =>
                GetPreviousFieldValue<decimal?>("width");

        //One-To-One, references

        public string PreviousDocumentFieldQueryIdName
        {
            // The previous reference names have getters only.
            get { return GetPreviousReferenceFieldValueName("documentfieldqueryid"); }
        }

        public string PreviousDocumentListFieldIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentlistfieldid"); }
        }

        public string PreviousFontColorIdName
        {
            get { return GetPreviousReferenceFieldValueName("fontcolorid"); }
        }

        public string PreviousFontSizeIdName
        {
            get { return GetPreviousReferenceFieldValueName("fontsizeid"); }
        }

        public string PreviousHeaderLocalizedStringIdName
        {
            get { return GetPreviousReferenceFieldValueName("headerlocalizedstringid"); }
        }

        public string PreviousPicklistDisplayIdName
        {
            get { return GetPreviousReferenceFieldValueName("picklistdisplayid"); }
        }

        public string PreviousSubHeadingLocalizedStringIdName
        {
            get { return GetPreviousReferenceFieldValueName("subheadinglocalizedstringid"); }
        }

        #endregion Preivous Properties

        #region Has Changed Properties

        /// <summary>
        /// Each changed flag checks one column key in the base. Renaming a column string here
        /// without renaming it elsewhere would make the flag check a different key.
        /// </summary>
        public bool AlternativeFieldNameHasChanged
        {
            get { return HasChanged("alternativefieldname"); }
        }

        public bool BoldHasChanged
        {
            get { return HasChanged("bold"); }
        }

        public bool DisplayPositionHasChanged
        {
            get { return HasChanged("displayposition"); }
        }

        public bool DocumentFieldQueryIdHasChanged
        {
            get { return HasChanged("documentfieldqueryid"); }
        }

        public bool DocumentListFieldIdHasChanged
        {
            get { return HasChanged("documentlistfieldid"); }
        }

        public bool FontColorIdHasChanged
        {
            get { return HasChanged("fontcolorid"); }
        }

        public bool FontSizeIdHasChanged
        {
            get { return HasChanged("fontsizeid"); }
        }

        public bool HeaderLocalizedStringIdHasChanged
        {
            get { return HasChanged("headerlocalizedstringid"); }
        }

        public bool HeaderTextHasChanged
        {
            get { return HasChanged("headertext"); }
        }

        public bool HideHeaderHasChanged
        {
            get { return HasChanged("hideheader"); }
        }

        public bool NameHasChanged
        {
            get { return HasChanged("name"); }
        }

        public bool PicklistDisplayIdHasChanged
        {
            get { return HasChanged("picklistdisplayid"); }
        }

        public bool SubHeadingHasChanged
        {
            get { return HasChanged("subheading"); }
        }

        public bool SubHeadingLocalizedStringIdHasChanged
        {
            get { return HasChanged("subheadinglocalizedstringid"); }
        }

        public bool VisibleHasChanged
        {
            get { return HasChanged("visible"); }
        }

        public bool WidthHasChanged
        {
            get { return HasChanged("width"); }
        }

        #endregion Has Changed Properties

        #region Fields

        /// <summary>
        /// These names are const, so they can be used as switch case labels and attribute
        /// arguments. Because const values are copied into calling assemblies at compile time,
        /// callers must be rebuilt when a value changes.
        /// </summary>
        public static class Fields
        {
            public const string AlternativeFieldName = "alternativefieldname";

            public const string Bold = "bold";

            public const string DisplayPosition = "displayposition";

            public const string DocumentFieldQueryId = "documentfieldqueryid";

            public const string DocumentListFieldId = "documentlistfieldid";

            public const string FontColorId = "fontcolorid";

            public const string FontSizeId = "fontsizeid";

            public const string HeaderLocalizedStringId = "headerlocalizedstringid";

            public const string HeaderText = "headertext";

            public const string HideHeader = "hideheader";

            /// <summary>
            /// Names the column that load queries filter on. This record has no typed property for
            /// it, and GetFieldNames does not include it.
            /// </summary>
            public const string Inactive = "inactive";

            public const string Name = "name";

            public const string PicklistDisplayId = "picklistdisplayid";

            public const string SubHeading = "subheading";

            public const string SubHeadingLocalizedStringId = "subheadinglocalizedstringid";

            public const string Visible = "visible";

            public const string Width = "width";
        }

        #endregion Fields
    }
}
