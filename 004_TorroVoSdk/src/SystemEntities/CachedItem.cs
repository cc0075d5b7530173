/*
 * Holds one row of the cached-item table as plain data-contract properties and converts it to and
 * from the string-keyed CachedItemRecord form. The queries reuse CachedItemRecord's column list,
 * SetValue fills properties one field at a time, and ToBusinessData copies them back into a new
 * record. The ICacheData members at the end return fixed values, except CacheGroupId1, which
 * follows the current DataId.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506")]
	[DataContract]
	public class CachedItem : CachedInstance, ICacheData
	{
		/// <summary>
		/// The base constructor below gets the same literals as plain strings, and CachedItemRecord
		/// repeats them. All of them must agree for queries and records to name the same table and
		/// key.
		/// </summary>
		public const string DatabaseTableName = "cacheditem";
        public const string DatabasePrimaryKeyName = "cacheditemid";
		public const string PrimaryFieldName = "name";

		public CachedItem() : base("cacheditem", "cacheditemid")
		{
		}

		[DataMember]
		public string AssemblyName { get; set; }
		
		[DataMember]
		public string AssemblyTypeName { get; set; }
		
		[DataMember]
		public string BusinessObjectTableName { get; set; }
		
		[DataMember]
		public bool? Inactive { get; set; }
		
		[DataMember]
		public bool? IsMachineLevel { get; set; }
		
		[DataMember]
		public DateTime? LastChangesDateTime { get; set; }
		
		[DataMember]
		public string Name { get; set; }
		
		[DataMember]
		public bool? OnDemand { get; set; }
		
		[DataMember]
		public bool? OnDemandFullLoad { get; set; }
		
		[DataMember]
		public int? Order { get; set; }
		
		[DataMember]
		public int? PollTimeMinutes { get; set; }

		internal override Query.DataQuery RetrieveByIdQuery(Guid id)
		{
			// Selects every column in CachedItemRecord's list, including audit columns such as
			// createdby that SetValue ignores, and matches on the primary key only.
			var query = new Query.DataQuery(DatabaseTableName, CachedItemRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new Query.DataFilter(LogicalOperator.And)
			};
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		internal override Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var query = new Query.DataQuery(DatabaseTableName, CachedItemRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName
			};
			return query;
		}

		internal override void SetValue(string field, object value)
		{
			// A null value returns early, so loading a null never clears a property that is
			// already set. Names are matched lower-cased, so "Name" and "NAME" both set Name, and
			// names with no case below, such as "createdby", are ignored.
			if (value == null) return;
			switch (field.ToLower())
			{
				case "assemblyname":
					AssemblyName = (string) value;
					break;
				case "assemblytypename":
					AssemblyTypeName = (string) value;
					break;
				case "businessobjecttablename":
					BusinessObjectTableName = (string) value;
					break;
				case "inactive":
					// These are unboxing casts, so the object must be a boxed bool. A boxed value
					// of another type, such as an int 1, throws InvalidCastException, and the same
					// rule holds for the int? and DateTime? cases.
					Inactive = (bool?) value;
					break;
				case "ismachinelevel":
					IsMachineLevel = (bool?) value;
					break;
				case "lastchangesdatetime":
					LastChangesDateTime = (DateTime?) value;
					break;
				case "name":
					Name = (string) value;
					break;
				case "ondemand":
					OnDemand = (bool?) value;
					break;
				case "ondemandfullload":
					OnDemandFullLoad = (bool?) value;
					break;
				case "order":
					Order = (int?) value;
					break;
				case "polltimeminutes":
					PollTimeMinutes = (int?) value;
					break;
				case "cacheditemid":
					// .Value throws InvalidOperationException if ToGuid yields null. Id is then
					// set from DataId so both hold the row id.
					DataId = ToGuid(value).Value;
					Id = DataId;
					break;
			}
		}

		public override T ToBusinessData<T>()
		{
			// Every typed property is written, null or not. The audit columns are not copied
			// because this class has no properties for them.
			var busData = new CachedItemRecord
			{
				["assemblyname"] = AssemblyName,
				["assemblytypename"] = AssemblyTypeName,
				["businessobjecttablename"] = BusinessObjectTableName,
				["inactive"] = Inactive,
				["ismachinelevel"] = IsMachineLevel,
				["lastchangesdatetime"] = LastChangesDateTime,
				["name"] = Name,
				["ondemand"] = OnDemand,
				["ondemandfullload"] = OnDemandFullLoad,
				["order"] = Order,
				["polltimeminutes"] = PollTimeMinutes,

			};
			//support create and update
			if (DataId != Guid.Empty)
			{
				busData["cacheditemid"] = DataId;
			}
			// The `as` cast returns null rather than throwing when T is neither CachedItemRecord
			// nor one of its base types.
			return busData as T;
		}

		public Guid CacheGroupId1
		{
			// The group key is the row's own id, so it is Guid.Empty until SetValue has read the
			// cacheditemid field.
			get { return DataId; }
		}

		public bool StoreByName
		{
			// This flag and the members below return constants, so no instance state affects them.
			get { return false; }
		}

		public bool StoreByGroupId1
		{
			get { return false; }
		}

		public bool StoreByGroupId2
		{
			get { return false; }
		}

		public Guid CacheGroupId2
		{
			get { return Guid.Empty; }
		}

		public string GroupId1Field
		{
			get { return ""; }
		}

		public string GroupId2Field
		{
			get { return ""; }
		}

		public string CacheNameField
		{
			get { return ""; }
		}
	}
}
