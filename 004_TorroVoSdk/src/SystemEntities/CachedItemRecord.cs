/*
 * Typed wrapper over a cacheditem row, where each property reads and writes a string key through
 * the inherited indexer and GetFieldValue. GetFieldNames is the shared column list: CachedItem's
 * queries and this class's own query builders both select it. The nested Fields class exposes the
 * same keys to callers that work by string. The date helpers pass the lastchangesdatetime key,
 * with a user setting, to inherited local-time conversion.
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
	public class CachedItemRecord : BusinessData
	{
		public const string DatabaseTableName = "cacheditem";
		public const string DatabasePrimaryKeyName = "cacheditemid";
		public const string PrimaryFieldName = "name"; 

		public static string[] GetFieldNames()
		{
			// A new array is built on every call, so a caller may change the returned list without
			// affecting later queries. The 17 names are in alphabetical order, with the key and
			// name constants placed where their values sort. createdby, createdon, modifiedby,
			// modifiedon and validforexport are selected even though no typed property here
			// exposes them.
			return new string[]
			{
				"assemblyname"

				,"assemblytypename"

				,"businessobjecttablename"

				,DatabasePrimaryKeyName

				,"createdby"
				,"createdon"
				,"inactive"
				,"ismachinelevel"
				,"lastchangesdatetime"
				,"modifiedby"
				,"modifiedon"
				,PrimaryFieldName

				,"ondemand"

				,"ondemandfullload"
				,"order"
				,"polltimeminutes"
				,"validforexport"
			};
		}

		public CachedItemRecord() : base("cacheditem", "cacheditemid") { }

		/// <summary>
		/// IgnoreDataMember keeps these typed views out of data-contract serialization; the value
		/// itself lives behind its string key.
		/// </summary>
		[IgnoreDataMember]
		public string AssemblyName
		{
			get { return GetFieldValue<string>("assemblyname"); }
			set { this["assemblyname"] = value; }
		}

		[IgnoreDataMember]
		public string AssemblyTypeName
		{
			get { return GetFieldValue<string>("assemblytypename"); }
			set { this["assemblytypename"] = value; }
		}

		[IgnoreDataMember]
		public string BusinessObjectTableName
		{
			get { return GetFieldValue<string>("businessobjecttablename"); }
			set { this["businessobjecttablename"] = value; }
		}
		
		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}
		
		[IgnoreDataMember]
		public bool? IsMachineLevel
		{
			get { return GetFieldValue<bool?>("ismachinelevel"); }
			set { this["ismachinelevel"] = value; }
		}
		
		[IgnoreDataMember]
		public DateTime? LastChangesDateTime
		{
			get { return GetFieldValue<DateTime?>("lastchangesdatetime"); }
			set { this["lastchangesdatetime"] = value; }
		}
		
		[IgnoreDataMember]
		public string Name
		{
			// Uses PrimaryFieldName, which holds the same "name" key that Fields.Name and
			// CachedItem.SetValue use.
			get { return GetFieldValue<string>(PrimaryFieldName); }
			set { this[PrimaryFieldName] = value; }
		}
		
		[IgnoreDataMember]
		public bool? OnDemand
		{
			get { return GetFieldValue<bool?>("ondemand"); }
			set { this["ondemand"] = value; }
		}
		
		[IgnoreDataMember]
		public bool? OnDemandFullLoad
		{
			get { return GetFieldValue<bool?>("ondemandfullload"); }
			set { this["ondemandfullload"] = value; }
		}
		
		[IgnoreDataMember]
		public int? Order
		{
			get { return GetFieldValue<int?>("order"); }
			set { this["order"] = value; }
		}
		
		[IgnoreDataMember]
		public int? PollTimeMinutes
		{
			get { return GetFieldValue<int?>("polltimeminutes"); }
			set { this["polltimeminutes"] = value; }
		}

		public DateTime? GetLocalLastChangesDateTime(Interface.IUserSetting userSetting)
		{
			// Only the key is chosen here; conversion to the user's local time is left to the
			// inherited helper.
			return GetLocalDateTimeValue("lastchangesdatetime", userSetting);
		}

		public string GetFormattedLocalLastChangesDateTime(Interface.IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("lastchangesdatetime", userSetting);
		}

		/// <summary>
		/// Holds the keys of the typed properties only, without the primary key or audit columns.
		/// Because they are static readonly rather than const, other assemblies read these values
		/// at run time instead of copying them in at compile time.
		/// </summary>
		public static class Fields
		{
			public static readonly string AssemblyName = "assemblyname";
			public static readonly string AssemblyTypeName = "assemblytypename";
			public static readonly string BusinessObjectTableName = "businessobjecttablename";
			public static readonly string Inactive = "inactive";
			public static readonly string IsMachineLevel = "ismachinelevel";
			public static readonly string LastChangesDateTime = "lastchangesdatetime";
			public static readonly string Name = "name";
			public static readonly string OnDemand = "ondemand";
			public static readonly string OnDemandFullLoad = "ondemandfullload";
			public static readonly string Order = "order";
			public static readonly string PollTimeMinutes = "polltimeminutes";
		}

		public static Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			// With no field names passed, the params array is empty rather than null. For example,
			// RetriveByIdQuery(id, false, "name") asks for only the name column of the row with
			// that id. The And filter is set before the primary-key equality condition is added.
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
			// Selects the full column list and passes includeFormattedData on as the display-name
			// flag.
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		public override Query.DataQuery RetriveMultipleQuery()
		{
			// Uses the same table, key and column list as the by-id form, but sets no filter or
			// condition.
			var dataQuery = new Query.DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
			return dataQuery;
		}
	}
}
