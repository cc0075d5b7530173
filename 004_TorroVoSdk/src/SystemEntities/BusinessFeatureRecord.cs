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
	/// <summary> BusinessData class for businessfeature entity. </summary>
	[Serializable, DataContract]
	public class BusinessFeatureRecord : BusinessData {
		/// <summary> Gets the +database table name for BusinessFeature entity.. </summary>
		public const string DatabaseTableName = "businessfeature";

		/// <summary> Gets the +database primary key name.for BusinessFeature entity.. </summary>
		public const string DatabasePrimaryKeyName = "businessfeatureid";

		/// <summary> Gets the query fields. </summary>
		private string[] GetFields() {
			return new []{ /* Primary Key */DatabasePrimaryKeyName, "inactive", "name"};
		}

		/// <summary> Gets all the query fields. </summary>
		private string[] GetAllFields() {
			return new []{ /* Primary Key */DatabasePrimaryKeyName, "createdby", "createdon", "inactive", "modifiedby", "modifiedon", "name"};
		}

		/// <summary> Initializes a new instance of the <see cref="BusinessFeatureRecord" /> class.
		/// <para> Table: businessfeature | Primary Key: businessfeatureid | Primary Field: name</para>
		/// </summary>
		public BusinessFeatureRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) {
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
			// XmlSerializer calls ShouldSerialize methods by convention. A null Inactive is left
			// out of the XML rather than written as an empty element.
			return Inactive.HasValue;
		}

		/// <summary> Returns the retrieve by id query for BusinessFeature entity.. </summary>
		/// <param name="id">The business feature unique identifier.</param>
		/// <param name="includeFormattedData">Include created by and modified by user names in the result.</param>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
			var query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			if (includeFormattedData) {
				// The audit columns are added only when formatted data is requested. The plain
				// query returns just the key, inactive and name.
				query.AddThisTableFields(GetAllFields());
				// The two systemuser joins need different aliases. Without them, the created-by
				// and modified-by names could not be told apart.
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				// These are left joins, so a record whose createdby or modifiedby user is missing
				// is still returned, with a null name.
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
			}

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		/// <summary> Returns the B [retrive multiple query] for BusinessFeature entity.. </summary>
		public override DataQuery RetriveMultipleQuery() {
			return new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
		}

		/// <summary> Returns the retrieve multiple query based on multiple data request. </summary>
		/// <param name="request">The retrieve multiple request to include default query filters.</param>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request) {
			var query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

			// A null IncludeFormattedData counts as false, so the user-name joins are left out.
			if (request.IncludeFormattedData.GetValueOrDefault()) {
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
			}
			// Name ascending is only the default order. Any caller sort options replace it
			// completely below.
			query.AddThisTableOrder("name", SortOrder.Ascending);
			if (request.UsePaging) {
				// When UsePaging is true, PageNumber and RecordsPerPage must both have values.
				// Calling .Value on an empty nullable throws InvalidOperationException.
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			// A null or empty SortOptions list keeps the default name order.
			if (request.SortOptions != null && request.SortOptions.Count > 0) {
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// The primary key is always appended after the default or caller orders. This gives
			// rows with equal names a fixed order, so pages neither repeat nor skip rows.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
			if (request.SearchBy.IsNotEmpty()) {
				// The search term goes into its own Or sub-filter under the And root. More search
				// columns can be added to that sub-filter without narrowing the result.
				query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
			}
			return query;
		}

		/// <summary> On de-serialize post-processing. </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c) {
			// DataContract deserialization does not run the constructor. The table and key names
			// are therefore restored here, before the members are read.
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}

		/// <summary> Override to validate which fields are not allowed by the client to be updated. </summary>
		/// <param name="field">The field.</param>
		internal override bool IsValidForUpdate(string field) {
			// The name is compared without regard to case, so "Name" and "NAME" are rejected too.
			// All other fields are left to the base rule.
			if (new [] { "name" }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
                return false;
			return base.IsValidForUpdate(field);
		}
	}
}
