/*
 * Holds one dataformsubtab row as plain data-contract properties and converts between it and
 * DataFormSubTabRecord. Its queries select the record's column list, and SetValue fills a property
 * from each field and value pair. ToBusinessData writes the properties back into a new record
 * under the same keys. Unlike CachedItem, the list query can leave out inactive rows.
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
	public class DataFormSubTab : CachedInstance
	{
		public const string DatabaseTableName = "dataformsubtab";
        public const string DatabasePrimaryKeyName = "dataformsubtabid";
		public const string PrimaryFieldName = "name";

		public DataFormSubTab() : base("dataformsubtab", "dataformsubtabid")
		{
		}

		[DataMember]
		public Guid? BusinessModuleId { get; set; }
		
		[DataMember]
		public Guid? BusinessObjectDashboardId { get; set; }
		
		[DataMember]
		public Guid? BusinessObjectRelationshipId { get; set; }
		
		[DataMember]
		public Guid? DataFormTabGroupId { get; set; }
		
		[DataMember]
		public int? DisplayPosition { get; set; }
		
		[DataMember]
		public bool? DisplayRelatedRecord { get; set; }
		
		[DataMember]
		public bool? Inactive { get; set; }
		
		[DataMember]
		public string Name { get; set; }
		
		[DataMember]
		public bool? Visible { get; set; }

		internal override Query.DataQuery RetrieveByIdQuery(Guid id)
		{
			// Selects all 15 columns in the record's list and matches on the primary key only.
			var query = new Query.DataQuery(DatabaseTableName, DataFormSubTabRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new Query.DataFilter(LogicalOperator.And)
			};
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		internal override Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var query = new Query.DataQuery(DatabaseTableName, DataFormSubTabRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName
			};
			// With includeInactive false, only rows whose inactive column equals false are
			// requested. With true, no condition is added at all.
			if (!includeInactive)
			{
				query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			}
			return query;
		}

		internal override void SetValue(string field, object value)
		{
			// Null values are skipped and names are lower-cased before matching. Unknown names
			// such as createdby fall through with no effect.
			if (value == null) return;
			switch (field.ToLower())
			{
				case "businessmoduleid":
					// Guid columns are converted through ToGuid. The other cases unbox directly
					// and throw InvalidCastException if the boxed type differs, for example a long
					// passed for displayposition.
					BusinessModuleId = ToGuid(value);
					break;
				case "businessobjectdashboardid":
					BusinessObjectDashboardId = ToGuid(value);
					break;
				case "businessobjectrelationshipid":
					BusinessObjectRelationshipId = ToGuid(value);
					break;
				case "dataformtabgroupid":
					DataFormTabGroupId = ToGuid(value);
					break;
				case "displayposition":
					DisplayPosition = (int?) value;
					break;
				case "displayrelatedrecord":
					DisplayRelatedRecord = (bool?) value;
					break;
				case "inactive":
					Inactive = (bool?) value;
					break;
				case "name":
					Name = (string) value;
					break;
				case "visible":
					Visible = (bool?) value;
					break;
				case "dataformsubtabid":
					// .Value throws if ToGuid yields null; Id is set from DataId so both hold the
					// row id.
					DataId = ToGuid(value).Value;
					Id = DataId;
					break;
			}
		}

		public override T ToBusinessData<T>()
		{
			// Writes every property, null or not, under the keys that the record's typed
			// properties read. A mistyped key here would not be caught at compile time.
			var busData = new DataFormSubTabRecord
			{
				["businessmoduleid"] = BusinessModuleId,
				["businessobjectdashboardid"] = BusinessObjectDashboardId,
				["businessobjectrelationshipid"] = BusinessObjectRelationshipId,
				["dataformtabgroupid"] = DataFormTabGroupId,
				["displayposition"] = DisplayPosition,
				["displayrelatedrecord"] = DisplayRelatedRecord,
				["inactive"] = Inactive,
				["name"] = Name,
				["visible"] = Visible,

			};
			//support create and update
			if (DataId != Guid.Empty)
			{
				busData["dataformsubtabid"] = DataId;
			}
			// Yields null when T is neither DataFormSubTabRecord nor one of its base types.
			return busData as T;
		}
	}
}
