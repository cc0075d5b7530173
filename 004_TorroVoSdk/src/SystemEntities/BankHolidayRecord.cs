/*
 * Maps rows of the bankholiday table onto a BusinessData record. It provides typed access to the
 * description, holiday date, inactive flag and name. It also builds the column list and the by-id
 * and list queries the base class uses.
 */
using System;
using System.Runtime.Serialization;

using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;

using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class BankHolidayRecord : BusinessData
	{
		public const string DatabaseTableName = "bankholiday";
		public const string DatabasePrimaryKeyName = "bankholidayid";
		public const string PrimaryFieldName = "name";

		/// <summary>
		/// A new array is built on each call. Audit and export columns are selected even though
		/// they have no typed property here.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]
			{
				DatabasePrimaryKeyName,
				"createdby",
				"createdon",
				"description",
				"holidaydate",
				"inactive",
				"modifiedby",
				"modifiedon",
				PrimaryFieldName,
				"validforexport"
			};
		}

		public BankHolidayRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

		[IgnoreDataMember]
		public string Description
		{
			get { return GetFieldValue<string>("description"); }
			set { this["description"] = value; }
		}

		[IgnoreDataMember]
		public DateTime? HolidayDate
		{
			// The date stays nullable, so a row without a holiday date reads as null rather than
			// DateTime.MinValue.
			get { return GetFieldValue<DateTime?>("holidaydate"); }
			set { this["holidaydate"] = value; }
		}

		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		/// <summary>
		/// The IncludeDisplayNameData flag is set on the query, but no joins or extra columns are
		/// added; the only condition is equality on the primary key.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			DataQuery query = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(Enums.LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return query;
		}

		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// This list query has no filter, ordering or paging.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
		}

		public static class Fields
		{
			public static readonly string Description = "description";
			public static readonly string HolidayDate = "holidaydate";
			public static readonly string Inactive = "inactive";
			/// <summary>Primary Field Name: name</summary>
			public static readonly string Name = "name";
		}
	}
}
