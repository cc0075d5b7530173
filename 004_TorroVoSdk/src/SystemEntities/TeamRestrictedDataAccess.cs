/*
 * Maps a teamrestricteddataaccess row, which ties a team to a data restriction reference between
 * start and end dates, onto typed properties over the BusinessData field store. Getters read via
 * GetFieldValue or GetGuidValue and setters write through the base indexer, so a property and its
 * Fields constant address one stored value. The reference fields have companion Name properties
 * backed by the base class's display-name helpers. The query builders produce DataQuery objects
 * for one row by key or for all rows.
 */
namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Runtime.Serialization;
	using TorroVo.Sdk;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.Query;

	[DataContract]
	public class TeamRestrictedDataAccess : BusinessData
	{	
		#region Constructors & Other Methods
		public const string DatabaseTableName = "teamrestricteddataaccess";
		public const string DatabasePrimaryKeyName = "teamrestricteddataaccessid";

		public static string[] GetFieldNames()
		{
			// Lists twelve columns, including ownerid and owningbusinessunitid. Those two have no
			// typed property or Fields entry here; they are still selected, and reaching them
			// means going through the base class by column name.
			return new string[]{"createdby", "createdon", "datarestrictionreferenceid", "enddate", "inactive", "modifiedby", "modifiedon", "ownerid", "owningbusinessunitid", "startdate", "teamid", DatabasePrimaryKeyName};
		}

		public TeamRestrictedDataAccess():base("teamrestricteddataaccess","teamrestricteddataaccessid")
		{
		}

		public static class Fields
		{
			public static readonly string DataRestrictionReferenceId = "datarestrictionreferenceid";

			public static readonly string EndDate = "enddate";

			public static readonly string Inactive = "inactive";

			public static readonly string StartDate = "startdate";

			public static readonly string TeamId = "teamid";
		}

		#endregion
		#region Properties 
		[IgnoreDataMember]
		public Guid? DataRestrictionReferenceId
		{
			get
			{
				return GetGuidValue("datarestrictionreferenceid");
			}
			set
			{
				this["datarestrictionreferenceid"] = value;
			}
		}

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
		public string DataRestrictionReferenceIdName
		{
			get
			{
				return GetReferenceFieldValueName("datarestrictionreferenceid");
			}
			set
			{
				SetReferenceFieldValueName("datarestrictionreferenceid", value);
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
		/// Combines an AND filter with one primary key equality, so only the row with this id
		/// matches.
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
		/// Fixes the column list to GetFieldNames, so all twelve columns come back. Callers that
		/// need fewer columns should use the static overload.
		/// </summary>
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
