using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using ConditionOperatorType = LorvoVia.Foundation.Enums.ConditionOperatorType;

namespace TorroVo.Sdk.SystemEntities
{
	#region 外部WebAPIルートテーブル

	/// <summary>
	/// 外部WebAPIルートテーブル
	/// </summary>
	[DataContract]
	public class ExternalWebAPIRouteRecord : BusinessData
	{

		#region 静的メンバ

		/// <summary>
		/// テーブル名
		/// </summary>
		public const string DatabaseTableName = "externalwebapiroute";
		/// <summary>
		/// 主キー名
		/// </summary>
		public const string DatabasePrimaryKeyName = "externalwebapirouteid";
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
			/// 外部WebAPI設定マスタ
			/// </summary>
			public static readonly string ExternalWebAPIConfigId = "externalwebapiconfigid";
			/// <summary>
			/// 削除フラグ
			/// </summary>
			public static readonly string Inactive = "inactive";
			/// <summary>
			/// 名称
			/// </summary>
			public static readonly string Name = "name";
		}

		/// <summary>
		/// フィールド名配列を取得
		/// </summary>
		public static string[] GetFieldNames()
		{
			// The full column list used by both Id queries and the full-table query.
			return new string[]{ 
				 "createdby"
				,"createdon"
				,"externalwebapiconfigid"
				,DatabasePrimaryKeyName
				,"inactive"
				,"modifiedby"
				,"modifiedon"
				,PrimaryFieldName
				,"validforexport"
			};
		}
		#endregion 静的メンバ

		#region コンストラクタ

		/// <summary>
		/// 外部WebAPIルート情報 コンストラクタ
		/// </summary>
		public ExternalWebAPIRouteRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion コンストラクタ

		#region Getter/Setter([ownerfield]は除く)
		/// <summary>
		/// 外部WebAPI設定マスタ
		/// 
		/// リレーション解決キー: <see cref="externalwebapiroute.ExternalWebAPIRouteRecord.ExternalWebAPIConfigIdName"/>
		/// 解決先テーブル: externalwebapiconfig( <see cref="ExternalWebAPIConfigRecord.Name"/> )
		/// </summary>
		[IgnoreDataMember]
		public Guid? ExternalWebAPIConfigId
		{
			// The foreign key to externalwebapiconfig; the config's name is kept under the same
			// key and read through ExternalWebAPIConfigIdName.
			get { return GetGuidValue("externalwebapiconfigid"); }
			set { this["externalwebapiconfigid"] = value; }
		}
		/// <summary>
		/// 削除フラグ
		/// </summary>
		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}
		/// <summary>
		/// 名称
		/// </summary>
		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		#region 表示用

		/// <summary>
		/// 外部WebAPI設定名称
		/// リレーション情報: n:1  externalwebapiconfig(<see cref="ExternalWebAPIConfigRecord.Name"/>) → externalwebapiroute
		/// 取得時setting: ExternalWebAPIConfigId="ReturnFormattedValues" TargetNameField="Name"
		/// </summary>
		[IgnoreDataMember]
		public string ExternalWebAPIConfigIdName
		{
			// Only filled when the query was run with display-name data turned on; otherwise it is
			// empty even when the id is set.
			get { return GetReferenceFieldValueName("externalwebapiconfigid"); }
			set { SetReferenceFieldValueName("externalwebapiconfigid", value); }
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
			// The caller's field list is used as given, so leaving out "externalwebapiconfigid"
			// also leaves the linked config id unset.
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
			return RetriveByIdQuery(id, includeFormattedData, ExternalWebAPIRouteRecord.GetFieldNames());
		}

		/// <summary>
		/// 全件取得取得クエリを作る
		/// </summary>
		/// <returns>クエリ</returns>
		public override DataQuery RetriveMultipleQuery()
		{
			// No filter: every route is returned whatever its Inactive flag.
			return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
		}
		#endregion 取得クエリを作る
	}

	#endregion 外部WebAPIルートテーブル
}
