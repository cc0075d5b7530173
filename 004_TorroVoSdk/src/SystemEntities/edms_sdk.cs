/*
 * Holds two forms of an edmsrepository row. EDMSRepositoryRecord is a BusinessData row whose typed
 * properties read and write the base's keyed store. EDMSRepository is a CachedInstance with plain
 * properties, filled one column at a time by SetValue, which skips null values and names it does
 * not list. The cache form builds its queries from EDMSRepositoryRecord.GetFieldNames, so both
 * forms ask for the same columns. ToBusinessData goes the other way and copies the cached
 * properties into a new EDMSRepositoryRecord. EDMSRepository also answers the ICacheData settings
 * and turns RepositoryTypeId into the RepositoryType enum.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Interface;
using ConditionOperatorType = LorvoVia.Foundation.Enums.ConditionOperatorType;

namespace TorroVo.Sdk.SystemEntities
{
	#region EDMSリポジトリマスタ

	/// <summary>
	/// EDMSリポジトリマスタ
	/// </summary>
	[DataContract]
	public class EDMSRepositoryRecord : BusinessData
	{

		#region 静的メンバ

		/// <summary>
		/// テーブル名
		/// </summary>
		public const string DatabaseTableName = "edmsrepository";
		/// <summary>
		/// 主キー名
		/// </summary>
		public const string DatabasePrimaryKeyName = "edmsrepositoryid";
		/// <summary>
		/// 主フィールド名
		/// </summary>
		public const string PrimaryFieldName = "name";

		/// <summary>
		/// フィールド名容易にチェック用定数
		/// </summary>
		public static class Fields
		{
			/// <summary>
			/// 個人相談記録閲覧で表示する
			/// </summary>
			public static readonly string AvailableInPersonDocumentView = "availableinpersondocumentview";
			/// <summary>
			/// 関連ビジネスデータフィールド
			/// </summary>
			public static readonly string BusinessObjectFieldName = "businessobjectfieldname";
			/// <summary>
			/// 関連ビジネステーブル
			/// </summary>
			public static readonly string BusinessObjectTableName = "businessobjecttablename";
			/// <summary>
			/// 削除フラグ
			/// </summary>
			public static readonly string Inactive = "inactive";
			/// <summary>
			/// デフォルト
			/// </summary>
			public static readonly string IsDefault = "isdefault";
			/// <summary>
			/// 名前
			/// </summary>
			public static readonly string Name = "name";
			/// <summary>
			/// リポジトリ種別
			/// </summary>
			public static readonly string RepositoryTypeId = "repositorytypeid";
		}

		/// <summary>
		/// フィールド名配列を取得
		/// </summary>
		public static string[] GetFieldNames()
		{
			// Seven column names, shared with the cached EDMSRepository's queries. Changing this
			// list changes what both forms fetch. Each entry that SetValue should fill also needs
			// a matching case there.
			return new string[]{ 
				 "availableinpersondocumentview"
				,"businessobjectfieldname"
				,"businessobjecttablename"
				,DatabasePrimaryKeyName
				,"isdefault"
				,PrimaryFieldName
				,"repositorytypeid"
			};
		}
		#endregion 静的メンバ

		#region コンストラクタ

		/// <summary>
		/// EDMSリポジトリマスタ コンストラクタ
		/// </summary>
		public EDMSRepositoryRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion コンストラクタ

		#region Getter/Setter
		/// <summary>
		/// 個人相談記録閲覧で表示する
		/// </summary>
		[IgnoreDataMember]
		public bool? AvailableInPersonDocumentView
		{
			get { return GetFieldValue<bool?>("availableinpersondocumentview"); }
			set { this["availableinpersondocumentview"] = value; }
		}
		/// <summary>
		/// 関連ビジネスデータフィールド
		/// </summary>
		[IgnoreDataMember]
		public string BusinessObjectFieldName
		{
			get { return GetFieldValue<string>("businessobjectfieldname"); }
			set { this["businessobjectfieldname"] = value; }
		}
		/// <summary>
		/// 関連ビジネステーブル
		/// </summary>
		[IgnoreDataMember]
		public string BusinessObjectTableName
		{
			get { return GetFieldValue<string>("businessobjecttablename"); }
			set { this["businessobjecttablename"] = value; }
		}
		/// <summary>
		/// デフォルト
		/// </summary>
		[IgnoreDataMember]
		public bool? IsDefault
		{
			get { return GetFieldValue<bool?>("isdefault"); }
			set { this["isdefault"] = value; }
		}
		/// <summary>
		/// 名前
		/// </summary>
		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}
		/// <summary>
		/// リポジトリ種別
		/// 
		/// リレーション解決キー: <see cref="edmsrepository.EDMSRepositoryRecord.RepositoryTypeIdName"/>
		/// 解決先テーブル: systemcode( <see cref="SystemCodeRecord.Name"/> )
		/// </summary>
		[IgnoreDataMember]
		public int? RepositoryTypeId
		{
			// Held as an int? code, not a Guid. RepositoryTypeIdName and RepositoryTypeIdCode read
			// the name and the code that go with it through base helpers keyed on the same
			// repositorytypeid column.
			get { return GetFieldValue<int?>("repositorytypeid"); }
			set { this["repositorytypeid"] = value; }
		}
		#region 表示用

		/// <summary>
		/// リポジトリ種別
		/// リレーション情報: n:1  systemcode(<see cref="SystemCodeRecord.Name"/>) → edmsrepository
		/// 取得時setting: RepositoryTypeId="ReturnFormattedValues" TargetNameField="Name"
		/// </summary>
		[IgnoreDataMember]
		public string RepositoryTypeIdName
		{
			get { return GetReferenceFieldValueName("repositorytypeid"); }
			set { SetReferenceFieldValueName("repositorytypeid", value); }
		}
		/// <summary>
		/// リポジトリ種別(システムコード)
		/// </summary>
		[IgnoreDataMember]
		public string RepositoryTypeIdCode
		{
			// Read-only. The code comes from GetPickListCode for repositorytypeid, so it changes
			// only through RepositoryTypeId.
			get { return GetPickListCode("repositorytypeid"); }
		}


		#endregion

		#endregion Getter/Setter

		#region 取得クエリを作る

		/// <summary>
		/// ID指定検索クエリを作る
		/// </summary>
		/// <param name="id">対象ID</param>
		/// <param name="includeDisplayNameData">名称フィールドを含む</param>
		/// <param name="fields">取得列リスト</param>
		/// <returns>クエリ</returns>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			// The ID condition is added to the AND filter built here. Conditions added later by a
			// caller therefore further restrict the single-ID match.
			var qry = new DataQuery(DatabaseTableName, fields) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And), IncludeDisplayNameData = includeDisplayNameData };
			qry.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return qry;
		}
		/// <summary>
		/// ID指定検索クエリを作る
		/// </summary>
		/// <param name="id">対象ID</param>
		/// <param name="includeFormattedData">名称フィールドを含む</param>
		/// <returns>クエリ</returns>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// Fills the fields parameter with the full GetFieldNames list.
			return RetriveByIdQuery(id, includeFormattedData, EDMSRepositoryRecord.GetFieldNames());
		}

		/// <summary>
		/// 全件取得取得クエリを作る
		/// </summary>
		/// <returns>クエリ</returns>
		public override DataQuery RetriveMultipleQuery()
		{
			// Sets no filter, so every edmsrepository row is requested with the full column list.
			return new DataQuery(DatabaseTableName, EDMSRepositoryRecord.GetFieldNames()) { PrimaryKeyName = EDMSRepositoryRecord.DatabasePrimaryKeyName };
		}
		#endregion 取得クエリを作る
	}

	/// <summary>
	/// EDMSリポジトリマスタ
	/// </summary>
	[DataContract]
	public class EDMSRepository : CachedInstance, ICacheData
	{

		#region 静的メンバ

		/// <summary>
		/// テーブル名
		/// </summary>
		public const string DatabaseTableName = "edmsrepository";
		/// <summary>
		/// 主キー名
		/// </summary>
		public const string DatabasePrimaryKeyName = "edmsrepositoryid";
		/// <summary>
		/// 主フィールド名
		/// </summary>
		public const string PrimaryFieldName = "name";

		#endregion 静的メンバ

		#region コンストラクタ

		/// <summary>
		/// EDMSリポジトリマスタ コンストラクタ
		/// </summary>
		public EDMSRepository() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion コンストラクタ

		#region Getter/Setter
		/// <summary>
		/// 個人相談記録閲覧で表示する
		/// </summary>
		[DataMember]
		public bool? AvailableInPersonDocumentView { get; set; }
		/// <summary>
		/// 関連ビジネスデータフィールド
		/// </summary>
		[DataMember]
		public string BusinessObjectFieldName { get; set; }
		/// <summary>
		/// 関連ビジネステーブル
		/// </summary>
		[DataMember]
		public string BusinessObjectTableName { get; set; }
		/// <summary>
		/// デフォルト
		/// </summary>
		[DataMember]
		public bool? IsDefault { get; set; }
		/// <summary>
		/// 名前
		/// </summary>
		[DataMember]
		public string Name { get; set; }
		/// <summary>
		/// リポジトリ種別
		/// </summary>
		[DataMember]
		public int? RepositoryTypeId { get; set; }
		#endregion Getter/Setter

		#region キャッシュ用メソッド

		/// <summary>
		/// ID検索クエリを生成します。
		/// </summary>
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// Reuses EDMSRepositoryRecord's column list but leaves IncludeDisplayNameData at its
			// default. By contrast, the record form's static builder takes that setting as an
			// argument.
			var qry = new DataQuery(DatabaseTableName, EDMSRepositoryRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			qry.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return qry;
		}
		/// <summary>
		/// 全件取得クエリを生成します。
		/// </summary>
		/// <param name="includeInactive">無効なデータを含める</param>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var qry = new DataQuery(DatabaseTableName, EDMSRepositoryRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
			// When includeInactive is false, a condition inactive = false is added. When it is
			// true, the query has no condition and asks for every row.
			if (!includeInactive) qry.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			return qry;
		}
		/// <summary>
		/// 値を設置します。
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			// A null value returns at once, so the property keeps whatever it held before. A null
			// can never clear a value that was already set.
			if (value == null)
			{
				return;
			}
			// Lower-casing the name makes matching case-insensitive, so "Name" and "name" both
			// fill Name. A name without a case here is ignored, and a null field name throws
			// NullReferenceException at ToLower.
			switch (field.ToLower())
			{
				case "availableinpersondocumentview":
					// This is an unboxing cast, so the value must be a boxed bool. A boxed int
					// such as 1 throws InvalidCastException instead of becoming true.
					this.AvailableInPersonDocumentView = (bool?)value;
					break;
				case "businessobjectfieldname":
					this.BusinessObjectFieldName = (string)value;
					break;
				case "businessobjecttablename":
					this.BusinessObjectTableName = (string)value;
					break;
				case "isdefault":
					this.IsDefault = (bool?)value;
					break;
				case "name":
					this.Name = (string)value;
					break;
				case "repositorytypeid":
					// The value must arrive as a boxed int. A boxed long or short with the same
					// number, for example 2L, throws InvalidCastException at this cast.
					this.RepositoryTypeId = (int?)value;
					break;
				case "edmsrepositoryid":
					// ToGuid's result is unwrapped with .Value, which throws
					// InvalidOperationException when it has no value. DataId and Id are then set
					// to the same Guid.
					this.DataId = ToGuid(value).Value;
					this.Id = this.DataId;
					break;
			}
		}
		/// <summary>
		/// BusinessDataに変換します。
		/// </summary>
		public override T ToBusinessData<T>()
		{
			// Every property is assigned, nulls included, because the record form takes each value
			// as is; only the primary key below is conditional.
			var ret = new EDMSRepositoryRecord();
			ret["availableinpersondocumentview"] = this.AvailableInPersonDocumentView;
			ret["businessobjectfieldname"] = this.BusinessObjectFieldName;
			ret["businessobjecttablename"] = this.BusinessObjectTableName;
			ret["isdefault"] = this.IsDefault;
			ret["name"] = this.Name;
			ret["repositorytypeid"] = this.RepositoryTypeId;
			// The key is written only for a non-empty DataId. A cached object with DataId equal to
			// Guid.Empty becomes a record with no primary-key entry set.
			if (this.DataId != Guid.Empty)
			{
				ret["edmsrepositoryid"] = this.DataId;
			}
			// The as cast returns null rather than throwing when T is neither EDMSRepositoryRecord
			// nor a base type or interface of it.
			return ret as T;
		}
		#endregion キャッシュ用メソッド

		/// <summary>
		/// The first cache group is the row's own ID.
		/// </summary>
		public Guid CacheGroupId1
		{
			get { return this.DataId; }
		}

		/// <summary>
		/// All three storage flags return false. They sit alongside a second group ID of Guid.Empty
		/// and group and name field names that are all empty strings.
		/// </summary>
		public bool StoreByName
		{
			get
			{
				return false;
			}
		}

		public bool StoreByGroupId1
		{
			get
			{
				return false;
			}
		}

		public bool StoreByGroupId2
		{
			get
			{
				return false;
			}
		}

		public Guid CacheGroupId2
		{
			get
			{
				return Guid.Empty;
			}
		}

		public string GroupId1Field
		{
			get
			{
				return "";
			}
		}

		public string GroupId2Field
		{
			get
			{
				return "";
			}
		}

		public string CacheNameField
		{
			get
			{
				return "";
			}
		}

		public Enums.RepositoryType RepositoryType
		{
			get
			{
				// GetValueOrDefault turns a null RepositoryTypeId into 0 before the cast. A C#
				// enum cast accepts any int without checking, so a code with no matching member
				// gives an unnamed enum value rather than an error.
				return (Enums.RepositoryType)this.RepositoryTypeId.GetValueOrDefault();
			}
		}
	}
	#endregion EDMSリポジトリマスタ
}
