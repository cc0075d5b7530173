/*
 * Maps one trace row, a message with its caller, a level and an optional link to another record,
 * onto typed properties over the BusinessData field store. Plain fields go through GetFieldValue,
 * Guids through GetGuidValue, and writes through the base indexer. The recordid link is a
 * multilookup: its display name and target table come from the base multilookup helpers, not from
 * the reference-name helpers used for the level. The query builders produce by-id and unfiltered
 * DataQuery objects.
 */
namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Runtime.Serialization;
	using TorroVo.Sdk;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.Query;

	[DataContract]
	public class TraceRecord : BusinessData
	{	
		#region Constructors & Other Methods
		public const string DatabaseTableName = "trace";
		public const string DatabasePrimaryKeyName = "traceid";

		public static string[] GetFieldNames()
		{
			// recordidname and recordidtablename are selected as columns alongside recordid, which
			// the multilookup properties below serve. Fields has no entry for either of them.
			return new string[]{"caller", "createdby", "createdon", "inactive", "message", "modifiedby", "modifiedon", "recordid", "recordidname", "recordidtablename", DatabasePrimaryKeyName, "tracelevelid"};
		}

		public TraceRecord():base("trace","traceid")
		{
		}

		public static class Fields
		{
			public static readonly string Caller = "caller";

			public static readonly string Inactive = "inactive";

			public static readonly string Message = "message";

			public static readonly string RecordId = "recordid";

			public static readonly string TraceLevelId = "tracelevelid";
		}

		#endregion
		#region Properties 
		[IgnoreDataMember]
		public string Caller
		{
			get
			{
				return GetFieldValue<string>("caller");
			}
			set
			{
				this["caller"] = value;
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
		public string Message
		{
			get
			{
				return GetFieldValue<string>("message");
			}
			set
			{
				this["message"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? RecordId
		{
			get
			{
				return GetGuidValue("recordid");
			}
			set
			{
				this["recordid"] = value;
			}
		}

		[IgnoreDataMember]
		public int? TraceLevelId
		{
			get
			{
				return GetFieldValue<int?>("tracelevelid");
			}
			set
			{
				this["tracelevelid"] = value;
			}
		}

		/// <summary>
		/// Paired with RecordIdTableName below. Both use the key recordid and go through the
		/// multilookup helpers rather than the reference-name ones.
		/// </summary>
		[IgnoreDataMember]
		public string RecordIdName
		{
			get
			{
				return GetMultilookupDisplayValue("recordid");
			}
			set
			{
				SetMultilookupDisplayValue("recordid", value);
			}
		}

		[IgnoreDataMember]
		public string RecordIdTableName
		{
			get
			{
				return GetMultilookupBusinessObjectName("recordid");
			}
			set
			{
				SetMultilookupBusinessObjectName("recordid", value);
			}
		}

		[IgnoreDataMember]
		public string TraceLevelIdName
		{
			get
			{
				return GetReferenceFieldValueName("tracelevelid");
			}
			set
			{
				SetReferenceFieldValueName("tracelevelid", value);
			}
		}

		/// <summary>
		/// Read-only: the pick-list code for tracelevelid comes from the base class, and with no
		/// setter it cannot be assigned through this class.
		/// </summary>
		[IgnoreDataMember]
		public string TraceLevelIdCode
		{
			get
			{
				return GetPickListCode("tracelevelid");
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
			return new DataQuery(DatabaseTableName, GetFieldNames()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
		}
		#endregion
	}
}
