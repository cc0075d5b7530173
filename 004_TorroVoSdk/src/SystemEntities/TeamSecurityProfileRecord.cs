/*
 * Wraps a teamsecurityprofile row, which links a team to a security profile, as typed properties
 * over the BusinessData field store. It shares its table and key names with TeamSecurityProfile.
 * That class's query builders use GetFieldNames from here, and its ToBusinessData fills an
 * instance of this class field by field. Getters go through GetFieldValue or GetGuidValue and
 * setters through the base indexer; the builders here yield a by-id query and an unfiltered query.
 */
namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Runtime.Serialization;
	using TorroVo.Sdk;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.Query;

	[DataContract]
	public class TeamSecurityProfileRecord : BusinessData
	{	
		#region Constructors & Other Methods
		public const string DatabaseTableName = "teamsecurityprofile";
		public const string DatabasePrimaryKeyName = "teamsecurityprofileid";

		public static string[] GetFieldNames()
		{
			// TeamSecurityProfile selects this same list. A column added here is fetched by both
			// classes, but it reaches TeamSecurityProfile only if its SetValue switch gains a
			// matching case, because the default case ignores the value.
			return new string[]{"createdby", "createdon", "inactive", "modifiedby", "modifiedon", "securityprofileid", "teamid", DatabasePrimaryKeyName};
		}

		public TeamSecurityProfileRecord():base("teamsecurityprofile","teamsecurityprofileid")
		{
		}

		public static class Fields
		{
			public static readonly string Inactive = "inactive";

			public static readonly string SecurityProfileId = "securityprofileid";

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
		public Guid? SecurityProfileId
		{
			get
			{
				return GetGuidValue("securityprofileid");
			}
			set
			{
				this["securityprofileid"] = value;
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
		public string SecurityProfileIdName
		{
			get
			{
				return GetReferenceFieldValueName("securityprofileid");
			}
			set
			{
				SetReferenceFieldValueName("securityprofileid", value);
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
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		public override DataQuery RetriveMultipleQuery()
		{
			// Unlike TeamSecurityProfile.RetrieveMultipleQuery, this adds no inactive condition,
			// so inactive rows are returned too.
			return new DataQuery(DatabaseTableName, GetFieldNames()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
		}
		#endregion
	}
}
