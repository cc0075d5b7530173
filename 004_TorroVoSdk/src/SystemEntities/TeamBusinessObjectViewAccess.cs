/*
 * Maps one row of the teambusinessobjectviewaccess table, which links a team to an object table
 * name, onto typed properties over the field store inherited from BusinessData. Getters read
 * through GetFieldValue or GetGuidValue and setters write through the base indexer, so each
 * property and its Fields key address the same stored value. The query builders turn the table and
 * key constants into DataQuery objects that load one row by id or all rows.
 */
namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Runtime.Serialization;
	using TorroVo.Sdk;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.Query;

	[DataContract]
	public class TeamBusinessObjectViewAccess : BusinessData
	{	
		#region Constructors & Other Methods
		public const string DatabaseTableName = "teambusinessobjectviewaccess";
		public const string DatabasePrimaryKeyName = "teambusinessobjectviewaccessid";

		public static string[] GetFieldNames()
		{
			// Builds a new array on each call, so a caller may change the result without affecting
			// later calls. It lists the audit columns and the primary key, which Fields leaves
			// out.
			return new string[]{"createdby", "createdon", "inactive", "modifiedby", "modifiedon", "objecttablename", DatabasePrimaryKeyName, "teamid"};
		}

		public TeamBusinessObjectViewAccess():base("teambusinessobjectviewaccess","teambusinessobjectviewaccessid")
		{
		}

		public static class Fields
		{
			public static readonly string Inactive = "inactive";

			public static readonly string ObjectTableName = "objecttablename";

			public static readonly string TeamId = "teamid";
		}

		#endregion
		#region Properties 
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
			// The instance flag is passed on as includeDisplayNameData, and the full column list
			// is requested.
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
