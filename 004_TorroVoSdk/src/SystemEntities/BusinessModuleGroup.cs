using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities {
	/// <summary> BusinessData class for businessmodulegroup entity. </summary>
	[Serializable, DataContract]
	public class BusinessModuleGroup : BusinessData {
		/// <summary> Gets the +database table name for BusinessModuleGroup entity.. </summary>
		public const string DatabaseTableName = "businessmodulegroup";

		/// <summary> Gets the +database primary key name.for BusinessModuleGroup entity.. </summary>
		public const string DatabasePrimaryKeyName = "businessmodulegroupid";

		/// <summary> Gets the query fields. </summary>
		private string[] GetFields() {
			return new []{ /* Primary Key */DatabasePrimaryKeyName, "inactive", "name"};
		}

		/// <summary> Gets all the query fields. </summary>
		private string[] GetAllFields() {
			return new []{ /* Primary Key */DatabasePrimaryKeyName, "createdby", "createdon", "inactive", "modifiedby", "modifiedon", "name"};
		}

		/// <summary> Initializes a new instance of the <see cref="BusinessModuleGroup" /> class.
		/// <para> Table: businessmodulegroup | Primary Key: businessmodulegroupid | Primary Field: name</para>
		/// </summary>
		public BusinessModuleGroup() : base(DatabaseTableName, DatabasePrimaryKeyName) {
		}

		/// <summary> Gets or sets the value of name field. <para>Full Name</para> <para> Field Type: string, Max Length: 200 </para> </summary>
		[IgnoreDataMember]
		public string Name {
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		/// <summary> Gets or sets the value of inactive field. <para>Inactive</para>  </summary>
		[IgnoreDataMember]
		public bool? Inactive {
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		/// <summary> Gets a value indicating whether value for name field has been changed. </summary>
		[XmlIgnore]
		public bool NameHasChanged { get { return HasChanged("name"); } }

		/// <summary> Gets a value indicating whether value for inactive field has been changed. </summary>
		[XmlIgnore]
		public bool InactiveHasChanged { get { return HasChanged("inactive"); } }

		/// <summary> Gets the previous value of name field. </summary>
		[XmlIgnore]
		public string NameOldValue { get { return GetPreviousFieldValue<string>("name"); } }

		/// <summary> Gets the previous value of inactive field. </summary>
		[XmlIgnore]
		public bool? InactiveOldValue { get { return GetPreviousFieldValue<bool?>("inactive"); } }

		/// <summary> Determines whether to serialize the value of Inactive on serialization. </summary>
		public bool ShouldSerializeInactive() {
			// XmlSerializer calls this by convention. When Inactive is null, the element is left
			// out.
			return Inactive.HasValue;
		}

		/// <summary> Returns the retrieve by id query for BusinessModuleGroup entity.. </summary>
		/// <param name="id">The business module group unique identifier.</param>
		/// <param name="includeFormattedData">Include created by and modified by user names in the result.</param>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
			var query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			if (includeFormattedData) {
				// The audit columns are added only for formatted requests. The plain by-id query
				// returns the key, inactive and name.
				query.AddThisTableFields(GetAllFields());
				// Separate aliases keep the created-by and modified-by joins to systemuser apart.
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				// Because these are left joins, the record is still returned when the referenced
				// user row is missing. The name is then null.
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
			}

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		/// <summary> Returns the B [retrive multiple query] for BusinessModuleGroup entity.. </summary>
		public override DataQuery RetriveMultipleQuery() {
			return new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
		}

		/// <summary> Returns the retrieve multiple query based on multiple data request. </summary>
		/// <param name="request">The retrieve multiple request to include default query filters.</param>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request) {
			var query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

			// A null IncludeFormattedData is treated as false, so the joins to the user table are
			// skipped.
			if (request.IncludeFormattedData.GetValueOrDefault()) {
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
			}
			// Name ascending is only the default order. A non-empty SortOptions list replaces it
			// completely.
			query.AddThisTableOrder("name", SortOrder.Ascending);
			if (request.UsePaging) {
				// When UsePaging is true, both PageNumber and RecordsPerPage must have values, or
				// .Value throws InvalidOperationException.
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			if (request.SortOptions != null && request.SortOptions.Count > 0) {
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// The primary key is always appended as the last order. Rows with equal sort values
			// then keep a fixed order, so paging stays stable.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
			if (request.SearchBy.IsNotEmpty()) {
				// The search term goes into a separate Or sub-filter under the And root, so
				// further search columns would widen the match rather than narrow it.
				query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
			}
			return query;
		}

		/// <summary> On de-serialize post-processing. </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c) {
			// DataContract deserialization does not call the constructor, so the table and key
			// names are restored here.
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}

		/// <summary> Gets the dataview of BusinessModuleGroup entity.. </summary>
		public static PublishedDataView DataView {
			get {
				var view = new PublishedDataView() { DefaultView = true };
				// Name is 200 wide, comes first and is the only sortable column. Standard columns
				// are added after inactive.
				view.AddColumn(BusinessModuleGroupProperties.Name, "Name", 200, 1, true); //sortable = true
				view.AddColumn("inactive", "Inactive", 200, 2, false, TorroVo.Sdk.Enums.DataType.Boolean);
				view.AddStandardColumns();
				return view;
			}
		}
	}
}
