/*
 * Maps a duplicaterecord row onto the BusinessData base. Each column lives in the base's keyed
 * store: typed properties read it through base helpers and write it through the indexer.
 * GetFieldNames supplies the column list for both query builders, so the by-id and fetch-all
 * queries ask for the same columns. The by-id override forwards to the static builder, which adds
 * one equality condition on duplicaterecordid. DuplicateDetectionRuleId holds the ID of a row in
 * the duplicatedetectionrule table that DuplicateDetectionRuleRecord maps.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using ConditionOperatorType = LorvoVia.Foundation.Enums.ConditionOperatorType;

namespace TorroVo.Sdk.SystemEntities
{
	#region 重複レコードテーブル

	/// <summary>
	/// 重複レコードテーブル
	/// </summary>
	[DataContract]
	public class DuplicateRecord : BusinessData
	{

		#region 静的メンバ

		/// <summary>
		/// テーブル名
		/// </summary>
		public const string DatabaseTableName = "duplicaterecord";
		/// <summary>
		/// 主キー名
		/// </summary>
		public const string DatabasePrimaryKeyName = "duplicaterecordid";
		/// <summary>
		/// 主フィールド名
		/// </summary>
		public const string PrimaryFieldName = "title";

		/// <summary>
		/// フィールド名容易にチェック用定数
		/// </summary>
		public static class Fields
		{
			/// <summary>
			/// 重複検査マスタ名
			/// </summary>
			public static readonly string DuplicateDetectionRuleId = "duplicatedetectionruleid";
			/// <summary>
			/// 重複数
			/// </summary>
			public static readonly string NumberOfDuplicates = "numberofduplicates";
			/// <summary>
			/// レコードID
			/// </summary>
			public static readonly string RecordId = "recordid";
			/// <summary>
			/// タイトル
			/// </summary>
			public static readonly string Title = "title";
		}

		/// <summary>
		/// フィールド名配列を取得
		/// </summary>
		public static string[] GetFieldNames()
		{
			// Eleven column names. The list includes createdby, createdon, ownerid and
			// owningbusinessunitid, which have no typed property here, and recordidname and
			// recordidtablename, which sit behind the two recordid display properties. A new array
			// is built on each call, so a caller may change the one it gets.
			return new string[]{ 
				 "createdby"
				,"createdon"
				,"duplicatedetectionruleid"
				,DatabasePrimaryKeyName
				,"numberofduplicates"
				,"ownerid"
				,"owningbusinessunitid"
				,"recordid"
				,"recordidname"
				,"recordidtablename"
				,PrimaryFieldName
			};
		}
		#endregion 静的メンバ

		#region コンストラクタ

		/// <summary>
		/// 重複レコードテーブル コンストラクタ
		/// </summary>
		public DuplicateRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion コンストラクタ

		#region Getter/Setter([ownerfield]は除く)
		/// <summary>
		/// 重複検査マスタ
		/// 
		/// リレーション解決キー: <see cref="duplicatedetection.DuplicateRecord.DuplicateDetectionRuleIdName"/>
		/// 解決先テーブル: duplicatedetectionrule( <see cref="DuplicateDetectionRuleRecord.Name"/> )
		/// </summary>
		[IgnoreDataMember]
		public Guid? DuplicateDetectionRuleId
		{
			// The key string must match the one in Fields and in GetFieldNames. The three copies
			// are separate literals, so renaming a column means changing each of them.
			get { return GetGuidValue("duplicatedetectionruleid"); }
			set { this["duplicatedetectionruleid"] = value; }
		}
		/// <summary>
		/// 重複数
		/// </summary>
		[IgnoreDataMember]
		public int? NumberOfDuplicates
		{
			get { return GetFieldValue<int?>("numberofduplicates"); }
			set { this["numberofduplicates"] = value; }
		}
		/// <summary>
		/// レコードID
		/// </summary>
		[IgnoreDataMember]
		public Guid? RecordId
		{
			get { return GetGuidValue("recordid"); }
			set { this["recordid"] = value; }
		}
		/// <summary>
		/// タイトル
		/// </summary>
		[IgnoreDataMember]
		public string Title
		{
			get { return GetFieldValue<string>("title"); }
			set { this["title"] = value; }
		}

		#region 表示用

		/// <summary>
		/// 重複検査マスタ
		/// リレーション情報: n:1  duplicatedetectionrule(<see cref="DuplicateDetectionRuleRecord.Name"/>) → duplicaterecord
		/// 取得時setting: DuplicateDetectionRuleId="ReturnFormattedValues" TargetNameField="Name"
		/// </summary>
		[IgnoreDataMember]
		public string DuplicateDetectionRuleIdName
		{
			get { return GetReferenceFieldValueName("duplicatedetectionruleid"); }
			set { SetReferenceFieldValueName("duplicatedetectionruleid", value); }
		}
		/// <summary>
		/// レコードID
		/// </summary>
		[IgnoreDataMember]
		public string RecordIdName
		{
			// RecordIdName and RecordIdTableName both go through the multilookup helpers keyed on
			// recordid rather than on a column of their own. The record ID, its display value and
			// its table name therefore all hang off the same key.
			get { return GetMultilookupDisplayValue("recordid"); }
			set { SetMultilookupDisplayValue("recordid", value); }
		}
		/// <summary>
		/// レコードID先の業務データ名
		/// </summary>
		[IgnoreDataMember]
		public string RecordIdTableName
		{
			get { return GetMultilookupBusinessObjectName("recordid"); }
			set { SetMultilookupBusinessObjectName("recordid", value); }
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
			// Filter is set to an AND group before the key condition is added, so any condition a
			// caller adds to the returned query is combined with the ID match under AND.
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
			// Passes the full GetFieldNames list, so the row comes back with every column this
			// class names, including those without a typed property.
			return RetriveByIdQuery(id, includeFormattedData, DuplicateRecord.GetFieldNames());
		}

		/// <summary>
		/// 全件取得取得クエリを作る
		/// </summary>
		/// <returns>クエリ</returns>
		public override DataQuery RetriveMultipleQuery()
		{
			// Unlike the by-id builder, this sets no filter and leaves IncludeDisplayNameData at
			// its default, so it asks for every row with the full column list.
			return new DataQuery(DatabaseTableName, DuplicateRecord.GetFieldNames()) { PrimaryKeyName = DuplicateRecord.DatabasePrimaryKeyName };
		}
		#endregion 取得クエリを作る
	}

	#endregion 重複レコードテーブル
}
