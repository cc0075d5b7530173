using System;
using System.Linq;
using TorroVo.Sdk;
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// This is the AOT implementation of cached instance of "dataformtabgroup" business entity
	/// which holds a minimal representation of that business entity that is more suited for
	/// being passed around via a WCF Service.
	///	This class is same as DataFormTabGroup except it provides straight mappings to table fields
	///	and child entities for easy serialization in WCF transfer
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class DataFormTabGroup : CachedInstance
	{
		#region "Constants"
		/// <summary>
		/// The unique name of the business entity supported by this API class
		/// </summary>
		public const string DatabaseTableName = "dataformtabgroup";

		/// <summary>
		/// Gets the field name of the primary key field for this business entity
		/// </summary>
		public const string DatabasePrimaryKeyName = "dataformtabgroupid";

		/// <summary>
		/// Gets the field name of the primary field for this business entity
		/// </summary>
		public const string PrimaryFieldName = "name";
		#endregion
		#region "Constructors"
		/// <summary>
		/// Initializes an instance of this cachable data class
		/// </summary>
		public DataFormTabGroup() : base("dataformtabgroup", "dataformtabgroupid") {
		}
		#endregion
		#region "Properties"
		[System.Runtime.Serialization.DataMember]
		public Guid? BusinessModuleId { get; set; }
		[System.Runtime.Serialization.DataMember]
		public Guid? BusinessObjectId { get; set; }
		[System.Runtime.Serialization.DataMember]
		public int? DisplayOrder { get; set; }
		[System.Runtime.Serialization.DataMember]
		public Guid? FormId { get; set; }
		[System.Runtime.Serialization.DataMember]
		public bool? Inactive { get; set; }
		[System.Runtime.Serialization.DataMember]
		public string Name { get; set; }
		[System.Runtime.Serialization.DataMember]
		public Guid? NavigationGroupId { get; set; }
		[System.Runtime.Serialization.DataMember]
		public Guid? SecurityProfileId { get; set; }
		#endregion
		/// <summary>
		/// Generates data query instance from this instance for a specific Id so that it can be retrieved using <see cref="DataQuery"/> implementation
		/// </summary>
		/// <param name="id">The unique id of the record to be retrieved</param>
		/// <returns>An instance of the <see cref="DataQuery" /> </returns>
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// Reuses the field list of DataFormTabGroupRecord, so both classes must keep the same
			// columns.
			DataQuery q = new DataQuery(DataFormTabGroup.DatabaseTableName, DataFormTabGroupRecord.GetFieldNames())
			{
				PrimaryKeyName = DataFormTabGroupRecord.DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			q.AddThisTableCondition(DataFormTabGroupRecord.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
				
			return q;
		}
		/// <summary>
		/// Generates data query instance from this instance to select multiple records so that it can be retrieved using <see cref="DataQuery"/> implementation
		/// </summary>
		/// <returns>An instance of the <see cref="DataQuery" /> </returns>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			DataQuery q = new DataQuery(DataFormTabGroup.DatabaseTableName, DataFormTabGroupRecord.GetFieldNames())
			{
				PrimaryKeyName = DataFormTabGroupRecord.DatabasePrimaryKeyName,
			};

			// Inactive records are dropped unless asked for; a record whose inactive value is null
			// fails the Equal false test and is also left out.
			if (!includeInactive) {
				q.AddThisTableCondition(DataFormTabGroupRecord.Fields.Inactive, ConditionOperatorType.Equal, false, null);
			}

			return q;				
		}
		/// <summary>
		/// Sets the value for a given field
		/// </summary>
		/// <param name="field">The name of the field to set the value in</param>
		/// <param name="value">The value to set</param>
		internal override void SetValue(string field, object value) {

			// A null value leaves the property as it was, so a field cannot be cleared through
			// this method.
			if (value == null) { return; }

			// The field name is matched in lower case, so "FormId" and "formid" set the same
			// property; a name not listed here is ignored without error.
			switch (field.ToLower()) {
				case "businessmoduleid":
					this.BusinessModuleId = ToGuid(value);
					break;
				case "businessobjectid":
					this.BusinessObjectId = ToGuid(value);
					break;
				case "displayorder":
					// A direct unboxing cast, so the value must already be an int; a long or a
					// string throws InvalidCastException.
					this.DisplayOrder = (int?)value;
					break;
				case "formid":
					this.FormId = ToGuid(value);
					break;
				case "inactive":
					this.Inactive = (bool?)value;
					break;
				case "name":
					this.Name = (string)value;
					break;
				case "navigationgroupid":
					this.NavigationGroupId = ToGuid(value);
					break;
				case "securityprofileid":
					this.SecurityProfileId = ToGuid(value);
					break;
				case "dataformtabgroupid":
					// The primary key sets both DataId and Id; calling .Value throws if ToGuid
					// cannot produce a Guid.
					this.DataId = ToGuid(value).Value;
					this.Id = this.DataId;
					break;

			}
		}
		/// <summary>
		///  Converts this instance to record instance of a business entity allowing access to API methods for that business entity such as saving it in datastore
		/// </summary>
		/// <typeparam name="T">The target entity type</typeparam>
		/// <returns> the converted business entity instance of the this object</returns>		
		public override T ToBusinessData<T>()
		{
			// Null properties are still written, so the record holds every field, even unset ones,
			// rather than leaving them out.
			DataFormTabGroupRecord i = new DataFormTabGroupRecord();
			i["businessmoduleid"] = this.BusinessModuleId;
			i["businessobjectid"] = this.BusinessObjectId;
			i["displayorder"] = this.DisplayOrder;
			i["formid"] = this.FormId;
			i["inactive"] = this.Inactive;
			i["name"] = this.Name;
			i["navigationgroupid"] = this.NavigationGroupId;
			i["securityprofileid"] = this.SecurityProfileId;
			// An empty DataId means the cached copy was never loaded from a stored record, so the
			// key is left unset and the record is treated as new.
			if (this.DataId != Guid.Empty)
			{
				i["dataformtabgroupid"] = this.DataId;
			}
			// Returns null when T is not DataFormTabGroupRecord or one of its base types.
			return i as T;
		}
	}
}
