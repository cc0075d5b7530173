/*
 * Represents one userapplication row, which ties a system user to an application together with a
 * home screen, a sitemap, a startup sitemap node, an offline-access flag and a preferences string.
 * All values live in the BusinessData field store: getters read through GetFieldValue or
 * GetGuidValue, and setters write through the base indexer under the column name. Each of the five
 * Guid references has a matching Name property backed by the base display-name helpers with the
 * same key. The static and override query builders turn the table and key constants into by-id and
 * unfiltered DataQuery objects.
 */
namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Runtime.Serialization;
	using TorroVo.Sdk;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.Query;

	[DataContract]
	public class UserApplicationRecord : BusinessData
	{	
		#region Constructors & Other Methods
		public const string DatabaseTableName = "userapplication";
		public const string DatabasePrimaryKeyName = "userapplicationid";

		public static string[] GetFieldNames()
		{
			// Thirteen columns with the primary key last. Fields covers the eight data columns but
			// not the four audit columns or the key.
			return new string[]{"applicationid", "canaccessoffline", "createdby", "createdon", "homescreenid", "inactive", "modifiedby", "modifiedon", "preferences", "sitemapid", "startupsitemapnodeid", "systemuserid", DatabasePrimaryKeyName};
		}

		public UserApplicationRecord():base("userapplication","userapplicationid")
		{
		}

		public static class Fields
		{
			public static readonly string ApplicationId = "applicationid";

			public static readonly string CanAccessOffline = "canaccessoffline";

			public static readonly string HomeScreenId = "homescreenid";

			public static readonly string Inactive = "inactive";

			public static readonly string Preferences = "preferences";

			public static readonly string SitemapId = "sitemapid";

			public static readonly string StartupSitemapNodeId = "startupsitemapnodeid";

			public static readonly string SystemUserId = "systemuserid";
		}

		#endregion
		#region Properties 
		[IgnoreDataMember]
		public Guid? ApplicationId
		{
			get
			{
				return GetGuidValue("applicationid");
			}
			set
			{
				this["applicationid"] = value;
			}
		}

		[IgnoreDataMember]
		public bool? CanAccessOffline
		{
			get
			{
				return GetFieldValue<bool?>("canaccessoffline");
			}
			set
			{
				this["canaccessoffline"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? HomeScreenId
		{
			get
			{
				return GetGuidValue("homescreenid");
			}
			set
			{
				this["homescreenid"] = value;
			}
		}

		[IgnoreDataMember]
		public bool? Inactive
		{
			get
			{
				return GetFieldValue<bool?>("inactive");
			}
			set
			{
				this["inactive"] = value;
			}
		}

		/// <summary>
		/// Held as a plain string; this class does no parsing or checking of its content, so any
		/// structure is up to the code that reads it.
		/// </summary>
		[IgnoreDataMember]
		public string Preferences
		{
			get
			{
				return GetFieldValue<string>("preferences");
			}
			set
			{
				this["preferences"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? SitemapId
		{
			get
			{
				return GetGuidValue("sitemapid");
			}
			set
			{
				this["sitemapid"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? StartupSitemapNodeId
		{
			get
			{
				return GetGuidValue("startupsitemapnodeid");
			}
			set
			{
				this["startupsitemapnodeid"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? SystemUserId
		{
			get
			{
				return GetGuidValue("systemuserid");
			}
			set
			{
				this["systemuserid"] = value;
			}
		}

		/// <summary>
		/// Uses the applicationid key, so it names the record ApplicationId points at. The other
		/// Name properties below follow the same pattern with their own keys.
		/// </summary>
		[IgnoreDataMember]
		public string ApplicationIdName
		{
			get
			{
				return GetReferenceFieldValueName("applicationid");
			}
			set
			{
				SetReferenceFieldValueName("applicationid", value);
			}
		}

		[IgnoreDataMember]
		public string HomeScreenIdName
		{
			get
			{
				return GetReferenceFieldValueName("homescreenid");
			}
			set
			{
				SetReferenceFieldValueName("homescreenid", value);
			}
		}

		[IgnoreDataMember]
		public string SitemapIdName
		{
			get
			{
				return GetReferenceFieldValueName("sitemapid");
			}
			set
			{
				SetReferenceFieldValueName("sitemapid", value);
			}
		}

		[IgnoreDataMember]
		public string StartupSitemapNodeIdName
		{
			get
			{
				return GetReferenceFieldValueName("startupsitemapnodeid");
			}
			set
			{
				SetReferenceFieldValueName("startupsitemapnodeid", value);
			}
		}

		[IgnoreDataMember]
		public string SystemUserIdName
		{
			get
			{
				return GetReferenceFieldValueName("systemuserid");
			}
			set
			{
				SetReferenceFieldValueName("systemuserid", value);
			}
		}

		#endregion
	
		#region DataEntity Query Builders

		/// <summary>
		/// Filters on the primary key only, so it matches the single row with this id; fields
		/// chooses the columns.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			var dq = new DataQuery(DatabaseTableName, fields) {
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData,
			};
			dq.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

			return dq;
		}

		/// <summary>
		/// The caller's includeFormattedData flag becomes includeDisplayNameData on the query, and
		/// all thirteen columns are requested.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// Sets only the table, the columns and the key name, with no filter, so every row comes
		/// back, inactive ones included.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFieldNames()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
		}
		#endregion
	}
}
