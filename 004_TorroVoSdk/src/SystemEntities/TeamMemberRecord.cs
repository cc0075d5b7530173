/*
 * Represents one teammember row, which pairs a system user with a team and carries optional start
 * and end dates, as typed properties over the BusinessData field store. Dates and flags go through
 * GetFieldValue, the two Guid references through GetGuidValue, and every setter through the base
 * indexer keyed by column name. SystemUserIdName and TeamIdName reach the display names the base
 * class keeps under those same keys. The query builders produce a by-id query and an unfiltered
 * query over all columns.
 */
namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Runtime.Serialization;
	using TorroVo.Sdk;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.Query;

	[DataContract]
	public class TeamMemberRecord : BusinessData
	{	
		#region Constructors & Other Methods
		public const string DatabaseTableName = "teammember";
		public const string DatabasePrimaryKeyName = "teammemberid";

		public static string[] GetFieldNames()
		{
			return new string[]{"createdby", "createdon", "enddate", "inactive", "modifiedby", "modifiedon", "startdate", "systemuserid", "teamid", DatabasePrimaryKeyName};
		}

		public TeamMemberRecord():base("teammember","teammemberid")
		{
		}

		public static class Fields
		{
			public static readonly string EndDate = "enddate";

			public static readonly string Inactive = "inactive";

			public static readonly string StartDate = "startdate";

			public static readonly string SystemUserId = "systemuserid";

			public static readonly string TeamId = "teamid";
		}

		#endregion
		#region Properties 
		/// <summary>
		/// Nothing in this class compares EndDate with StartDate, so no ordering between the two is
		/// enforced here.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? EndDate
		{
			get
			{
				return GetFieldValue<DateTime?>("enddate");
			}
			set
			{
				this["enddate"] = value;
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
		public DateTime? StartDate
		{
			get
			{
				return GetFieldValue<DateTime?>("startdate");
			}
			set
			{
				this["startdate"] = value;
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

		/// <summary>
		/// No filter is set, so this query returns every row, inactive ones included.
		/// TeamSecurityProfile.RetrieveMultipleQuery differs: it keeps only rows whose inactive
		/// field equals false unless asked otherwise.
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
