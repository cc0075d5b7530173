/*
 * Typed wrapper over a dataformsubtab row, where each property reads and writes a string key
 * through the inherited indexer. The four Guid reference columns also have display-name
 * properties, served by inherited reference helpers keyed by the same column. GetFieldNames
 * supplies the column list for this class's query builders and for DataFormSubTab's queries.
 * Fields exposes the keys to callers that index by string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506")]
	[DataContract]
	public class DataFormSubTabRecord : BusinessData
	{
		public const string DatabaseTableName = "dataformsubtab";
		public const string DatabasePrimaryKeyName = "dataformsubtabid";
		public const string PrimaryFieldName = "name"; 

		public static string[] GetFieldNames()
		{
			// Builds a new array on each call, in alphabetical order with the constants at their
			// sorted places. createdby, createdon, modifiedby, modifiedon and validforexport have
			// no typed property here.
			return new string[]
			{
				"businessmoduleid"

				,"businessobjectdashboardid"

				,"businessobjectrelationshipid"

				,"createdby"
				,"createdon"
				,DatabasePrimaryKeyName

				,"dataformtabgroupid"

				,"displayposition"
				,"displayrelatedrecord"
				,"inactive"
				,"modifiedby"
				,"modifiedon"
				,PrimaryFieldName
				,"validforexport"
				,"visible"

			};
		}

		public DataFormSubTabRecord() : base("dataformsubtab", "dataformsubtabid") { }

		/// <summary>
		/// IgnoreDataMember keeps the typed views out of data-contract serialization; the values
		/// stay behind their string keys.
		/// </summary>
		[IgnoreDataMember]
		public Guid? BusinessModuleId
		{
			// Reference columns use GetGuidValue, while the plain columns below use GetFieldValue
			// with the matching nullable type.
			get { return GetGuidValue("businessmoduleid"); }
			set { this["businessmoduleid"] = value; }
		}
		
		[IgnoreDataMember]
		public Guid? BusinessObjectDashboardId
		{
			get { return GetGuidValue("businessobjectdashboardid"); }
			set { this["businessobjectdashboardid"] = value; }
		}
		
		[IgnoreDataMember]
		public Guid? BusinessObjectRelationshipId
		{
			get { return GetGuidValue("businessobjectrelationshipid"); }
			set { this["businessobjectrelationshipid"] = value; }
		}
		
		[IgnoreDataMember]
		public Guid? DataFormTabGroupId
		{
			get { return GetGuidValue("dataformtabgroupid"); }
			set { this["dataformtabgroupid"] = value; }
		}
		
		[IgnoreDataMember]
		public int? DisplayPosition
		{
			get { return GetFieldValue<int?>("displayposition"); }
			set { this["displayposition"] = value; }
		}
		
		[IgnoreDataMember]
		public bool? DisplayRelatedRecord
		{
			get { return GetFieldValue<bool?>("displayrelatedrecord"); }
			set { this["displayrelatedrecord"] = value; }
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
			get { return GetFieldValue<string>(PrimaryFieldName); }
			set { this[PrimaryFieldName] = value; }
		}
		
		[IgnoreDataMember]
		public bool? Visible
		{
			get { return GetFieldValue<bool?>("visible"); }
			set { this["visible"] = value; }
		}

		/// <summary>
		/// Shares the businessmoduleid key with the Guid property above, so renaming that column
		/// means changing both.
		/// </summary>
		[IgnoreDataMember]
		public string BusinessModuleIdName
		{
			get { return GetReferenceFieldValueName("businessmoduleid"); }
			set { SetReferenceFieldValueName("businessmoduleid", value); }
		}

		[IgnoreDataMember]
		public string BusinessObjectDashboardIdName
		{
			get { return GetReferenceFieldValueName("businessobjectdashboardid"); }
			set { SetReferenceFieldValueName("businessobjectdashboardid", value); }
		}

		[IgnoreDataMember]
		public string BusinessObjectRelationshipIdName
		{
			get { return GetReferenceFieldValueName("businessobjectrelationshipid"); }
			set { SetReferenceFieldValueName("businessobjectrelationshipid", value); }
		}

		[IgnoreDataMember]
		public string DataFormTabGroupIdName
		{
			get { return GetReferenceFieldValueName("dataformtabgroupid"); }
			set { SetReferenceFieldValueName("dataformtabgroupid", value); }
		}

		/// <summary>
		/// Only the typed columns are listed. The primary key and audit columns are left out, even
		/// though GetFieldNames includes them.
		/// </summary>
		public static class Fields
		{
			public static readonly string BusinessModuleId = "businessmoduleid";
			public static readonly string BusinessObjectDashboardId = "businessobjectdashboardid";
			public static readonly string BusinessObjectRelationshipId = "businessobjectrelationshipid";
			public static readonly string DataFormTabGroupId = "dataformtabgroupid";
			public static readonly string DisplayPosition = "displayposition";
			public static readonly string DisplayRelatedRecord = "displayrelatedrecord";
			public static readonly string Inactive = "inactive";
			public static readonly string Name = "name";
			public static readonly string Visible = "visible";
		}

		/// <summary>
		/// For example, RetriveByIdQuery(id, true, "name", "visible") asks for only those two
		/// columns of the row with that id, with display-name data. Called with no field names, the
		/// params array is empty rather than null.
		/// </summary>
		public static Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			var dataQuery = new Query.DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new Query.DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};
			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return dataQuery;
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2")]
		public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// Fills in the full column list and passes includeFormattedData on as the display-name
			// flag.
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		public override Query.DataQuery RetriveMultipleQuery()
		{
			// Uses the same table, key and columns as the by-id form but sets no filter or
			// condition, so inactive rows are not excluded here.
			var dataQuery = new Query.DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
			return dataQuery;
		}
	}
}
