/*
 * Holds one teambusinessunitviewaccess row, which ties a team and a business unit to an object
 * table name, as typed properties over the BusinessData field store. Each Guid reference, teamid
 * and businessunitid, has a paired Name property that reads and writes, under the same key, the
 * display name kept by the base class. The static and override query builders produce DataQuery
 * objects that fetch one row by primary key or every row.
 */
namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Runtime.Serialization;
	using TorroVo.Sdk;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.Query;

	[DataContract]
	public class TeamBusinessUnitViewAccess : BusinessData
	{	
		#region Constructors & Other Methods
		public const string DatabaseTableName = "teambusinessunitviewaccess";
		public const string DatabasePrimaryKeyName = "teambusinessunitviewaccessid";

		public static string[] GetFieldNames()
		{
			return new string[]{"businessunitid", "createdby", "createdon", "inactive", "modifiedby", "modifiedon", "objecttablename", DatabasePrimaryKeyName, "teamid"};
		}

		/// <summary>
		/// These literals repeat DatabaseTableName and DatabasePrimaryKeyName. Renaming the table
		/// means changing both places, or instances and their queries would name different tables.
		/// </summary>
		public TeamBusinessUnitViewAccess():base("teambusinessunitviewaccess","teambusinessunitviewaccessid")
		{
		}

		public static class Fields
		{
			public static readonly string BusinessUnitId = "businessunitid";

			public static readonly string Inactive = "inactive";

			public static readonly string ObjectTableName = "objecttablename";

			public static readonly string TeamId = "teamid";
		}

		#endregion
		#region Properties 
		[IgnoreDataMember]
		public Guid? BusinessUnitId
		{
			get
			{
				return GetGuidValue("businessunitid");
			}
			set
			{
				this["businessunitid"] = value;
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

		[IgnoreDataMember]
		public string ObjectTableName
		{
			get
			{
				return GetFieldValue<string>("objecttablename");
			}
			set
			{
				this["objecttablename"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? TeamId
		{
			get
			{
				return GetGuidValue("teamid");
			}
			set
			{
				this["teamid"] = value;
			}
		}

		[IgnoreDataMember]
		public string BusinessUnitIdName
		{
			get
			{
				return GetReferenceFieldValueName("businessunitid");
			}
			set
			{
				SetReferenceFieldValueName("businessunitid", value);
			}
		}

		[IgnoreDataMember]
		public string TeamIdName
		{
			get
			{
				return GetReferenceFieldValueName("teamid");
			}
			set
			{
				SetReferenceFieldValueName("teamid", value);
			}
		}

		#endregion
	
		#region DataEntity Query Builders

		/// <summary>
		/// Builds an AND filter holding a single equality condition on the primary key, so only the
		/// row with this id matches. The fields argument picks the columns, and because it is
		/// params a caller can list them inline.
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

		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFieldNames()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
		}
		#endregion
	}
}
