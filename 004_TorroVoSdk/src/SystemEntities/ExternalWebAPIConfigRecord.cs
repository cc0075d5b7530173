/*
 * Maps an externalwebapiconfig row onto the BusinessData base. Its columns hold a base URL,
 * authentication settings and flags. Typed properties read each column through the base helpers
 * and write it through the indexer, keyed by the same literals that Fields and GetFieldNames list.
 * Both query builders take their columns from GetFieldNames. The by-id override passes through the
 * static builder, which adds one equality condition on externalwebapiconfigid. The
 * externalwebapiroute table mapped by ExternalWebAPIRouteRecord refers to these rows through its
 * own externalwebapiconfigid column.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using ConditionOperatorType = LorvoVia.Foundation.Enums.ConditionOperatorType;

namespace TorroVo.Sdk.SystemEntities
{
	#region 外部WebAPI設定テーブル

	/// <summary>
	/// 外部WebAPI設定テーブル
	/// </summary>
	[DataContract]
	public class ExternalWebAPIConfigRecord : BusinessData
	{

		#region 静的メンバ

		/// <summary>
		/// テーブル名
		/// </summary>
		public const string DatabaseTableName = "externalwebapiconfig";
		/// <summary>
		/// 主キー名
		/// </summary>
		public const string DatabasePrimaryKeyName = "externalwebapiconfigid";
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
			/// 認証が必要
			/// </summary>
			public static readonly string AuthenticationEnabled = "authenticationenabled";
			/// <summary>
			/// 認証情報
			/// </summary>
			public static readonly string AuthenticationMessageConfig = "authenticationmessageconfig";
			/// <summary>
			/// 認証パスワード
			/// </summary>
			public static readonly string AuthenticationPassword = "authenticationpassword";
			/// <summary>
			/// 認証URL
			/// </summary>
			public static readonly string AuthenticationURL = "authenticationurl";
			/// <summary>
			/// ベースURL
			/// </summary>
			public static readonly string BaseUrl = "baseurl";
			/// <summary>
			/// 削除フラグ
			/// </summary>
			public static readonly string Inactive = "inactive";
			/// <summary>
			/// 名称
			/// </summary>
			public static readonly string Name = "name";
			/// <summary>
			/// TorroVo認証ユーザーIDを連携する
			/// </summary>
			public static readonly string SendCurrentUserName = "sendcurrentusername";
		}

		/// <summary>
		/// フィールド名配列を取得
		/// </summary>
		public static string[] GetFieldNames()
		{
			// Fourteen column names. No typed property here exists for createdby, createdon,
			// modifiedby, modifiedon or validforexport, so those can only be read through the
			// base's keyed access. A fresh array is returned on each call.
			return new string[]{ 
				 "authenticationenabled"
				,"authenticationmessageconfig"
				,"authenticationpassword"
				,"authenticationurl"
				,"baseurl"
				,"createdby"
				,"createdon"
				,DatabasePrimaryKeyName
				,"inactive"
				,"modifiedby"
				,"modifiedon"
				,PrimaryFieldName
				,"sendcurrentusername"
				,"validforexport"
			};
		}
		#endregion 静的メンバ

		#region コンストラクタ

		/// <summary>
		/// 外部WebAPI設定テーブル コンストラクタ
		/// </summary>
		public ExternalWebAPIConfigRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion コンストラクタ

		#region Getter/Setter
		/// <summary>
		/// 認証が必要
		/// </summary>
		[IgnoreDataMember]
		public bool? AuthenticationEnabled
		{
			// The flag is a bool?, so a caller testing it must handle null. For example,
			// GetValueOrDefault() turns null into false, while reading .Value on null throws
			// InvalidOperationException.
			get { return GetFieldValue<bool?>("authenticationenabled"); }
			set { this["authenticationenabled"] = value; }
		}
		/// <summary>
		/// 認証情報
		/// </summary>
		[IgnoreDataMember]
		public string AuthenticationMessageConfig
		{
			get { return GetFieldValue<string>("authenticationmessageconfig"); }
			set { this["authenticationmessageconfig"] = value; }
		}
		/// <summary>
		/// 認証パスワード
		/// </summary>
		[IgnoreDataMember]
		public string AuthenticationPassword
		{
			get { return GetFieldValue<string>("authenticationpassword"); }
			set { this["authenticationpassword"] = value; }
		}
		/// <summary>
		/// 認証URL
		/// </summary>
		[IgnoreDataMember]
		public string AuthenticationURL
		{
			get { return GetFieldValue<string>("authenticationurl"); }
			set { this["authenticationurl"] = value; }
		}
		/// <summary>
		/// ベースURL
		/// </summary>
		[IgnoreDataMember]
		public string BaseUrl
		{
			get { return GetFieldValue<string>("baseurl"); }
			set { this["baseurl"] = value; }
		}
		/// <summary>
		/// 削除フラグ
		/// </summary>
		[IgnoreDataMember]
		public bool? Inactive
		{
			// Inactive is only a column here. Neither query builder in this class filters on it,
			// so RetriveMultipleQuery returns inactive rows as well.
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
		/// <summary>
		/// TorroVo認証ユーザーIDを連携する
		/// </summary>
		[IgnoreDataMember]
		public bool? SendCurrentUserName
		{
			get { return GetFieldValue<bool?>("sendcurrentusername"); }
			set { this["sendcurrentusername"] = value; }
		}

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
			// The primary-key condition goes into the AND filter created in the same statement, so
			// a caller who adds more conditions to the returned query narrows the ID match rather
			// than widening it.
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
			// Unlike the static overload, this one cannot choose columns; it always sends the
			// whole GetFieldNames list.
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// 全件取得取得クエリを作る
		/// </summary>
		/// <returns>クエリ</returns>
		public override DataQuery RetriveMultipleQuery()
		{
			// No filter and no display-name setting: every row, with the full column list.
			return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
		}
		#endregion 取得クエリを作る
	}

	#endregion 外部WebAPI設定テーブル
}
