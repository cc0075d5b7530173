using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Interface;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities {
	/// <summary> CachedInstance class for businessmodule entity. </summary>
	[Serializable, DataContract]
	public class BusinessModule : CachedInstance, ICacheData {
		/// <summary> Gets the +database table name for BusinessModule entity.. </summary>
		public const string DatabaseTableName = "businessmodule";

		/// <summary> Gets the +database primary key name.for BusinessModule entity.. </summary>
		public const string DatabasePrimaryKeyName = "businessmoduleid";

		/// <summary> Gets the fields for the SelectedBy ID. </summary>
		private string[] GetFields() {
			return new []{ /* Primary Key */DatabasePrimaryKeyName, "inactive", "name"};
		}

		/// <summary> Gets the query fields. </summary>
		private string[] GetAllFields() {
			return new []{ "availableforallapplications", "businessmodulegroupid", /* Primary Key */DatabasePrimaryKeyName, "createdby", "createdon", "inactive", "ispaidmodule", "modifiedby", "modifiedon", "name"};
		}

		/// <summary> Initializes a new instance of the <see cref="BusinessModule" /> class.
		/// <para> Table: businessmodule | Primary Key: businessmoduleid | Primary Field: name</para>
		/// </summary>
		public BusinessModule() : base(DatabaseTableName, DatabasePrimaryKeyName) {
		}

		/// <summary> Gets or sets the value of name field. <para>Full Name</para> <para> Field Type: string, Max Length: 200 </para> </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary> Gets or sets the value of inactive field. <para>Inactive</para>  </summary>
		[DataMember]
		public bool? Inactive { get; set; }

		/// <summary> Determines whether to serialize the value of Inactive on serialization. </summary>
		public bool ShouldSerializeInactive() {
			// XmlSerializer calls this by convention. A null Inactive is left out of the XML
			// output.
			return Inactive.HasValue;
		}

		/// <summary> Sets the value of field in this object as generic object. </summary>
		///	<param name="field">The field.</param> <param name="value">The value.</param>
		internal override void SetValue(string field, object value) {
			// Null values are ignored, so this method can never clear a field that is already set.
			// Unknown fields also fall through without any effect.
			if(value==null)
				return;

			// Field names are matched in lower case, so callers may pass any casing.
			switch(field.ToLower()) {
			case "name": Name = (string)value; break;
			case "inactive": Inactive = (bool?) value; break;
			// The primary key sets both DataId and Id, which keeps the two equal.
			case DatabasePrimaryKeyName: DataId = ToGuid(value).Value; Id = DataId; break;
			}
		}

		/// <summary> Gets the id value from cached business object instance for the given field. </summary>
		///	<param name="fieldName">The field name.</param>
		internal override Guid? GetIdValue(string fieldName) {
			switch(fieldName.ToLower()) {
			}
			// No field of this entity is treated as an id lookup, so this method always returns
			// null.
			return null;
		}

		/// <summary> Converts the Cached instance object back to BusinessData object.. </summary>
		/// <typeparam name="T">type of BusinessData for BuinessModule entity.</typeparam>
		public override T ToBusinessData<T>() {
			var businessmodule = new BusinessModuleRecord();
			businessmodule["name"] = Name;
			businessmodule["inactive"] = Inactive;
			// An empty DataId is not copied, so the record built here carries no primary key
			// value.
			if (DataId != Guid.Empty) businessmodule[DatabasePrimaryKeyName] = DataId;
			// If T is not a type that BusinessModuleRecord can be cast to, the as cast returns
			// null instead of throwing.
			return businessmodule as T;
		}

		/// <summary> Returns the sdk query to get all the fields by id for a BusinessModule instance.. </summary>
		///	<param name="id">The id.</param>
		internal override DataQuery RetrieveByIdQuery(Guid id) {
			var query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And) };
			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
			return query;
		}

		/// <summary> Returns the sdk query to get all the cacheable BusinessModule. </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive) {
			// The includeInactive flag is not read here, and no filter is added to the query.
			return new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And) };
		}

		/// <summary> On de-serialize post-processing. </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c) {
			// DataContract deserialization skips the constructor, so the table and key names are
			// set here before the members are read.
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}

		/// <summary> Does store this instance by name? </summary>
		public bool StoreByName { get { return false; } }
		/// <summary> Does store this instance by first group id ? </summary>
		public bool StoreByGroupId1 { get { return false; } }
		/// <summary> Does store this instance by second group id ? </summary>
		public bool StoreByGroupId2 { get { return false; } }
		/// <summary> Gets the cache group id based on this instance or Guid.Empty if not applicable. </summary>
		public Guid CacheGroupId1 { get { return Guid.Empty; } }
		/// <summary> Gets the cache group id 2 based on this instance or Guid.Empty if not applicable. </summary>
		public Guid CacheGroupId2 { get { return Guid.Empty; } }
		/// <summary> Gets from field name where group id can be accessed. </summary>
		public string GroupId1Field { get { return ""; } }
		/// <summary> Gets from field name where group id 2 can be accessed. </summary>
		public string GroupId2Field { get { return ""; } }

		/// <summary> Gets the name of the field to be used as name for the cache entry of this entity. </summary>
		public string CacheNameField { get { return BusinessModuleProperties.PrimaryFieldName; } }

		/// <summary> Gets the dataview of BusinessModule entity.. </summary>
		public static PublishedDataView DataView {
			get {
				var view = new PublishedDataView() { DefaultView = true };
				// The name column is 300 wide, sits first and is the only sortable column.
				// Inactive follows it with a width of 200.
				view.AddColumn(BusinessModuleProperties.Name, "Name", 300, 1, true); //sortable = true
				view.AddColumn("inactive", "Inactive", 200, 2, false, TorroVo.Sdk.Enums.DataType.Boolean);
				// The standard columns are appended after name and inactive, so they come last in
				// the grid.
				view.AddStandardColumns();
				return view;
			}
		}

		/// <summary> Gets or sets the value of CanBeManagedByCustomer field. </summary>
		[DataMember]
		public bool CanBeManagedByCustomer { get; set; }
	}
}
