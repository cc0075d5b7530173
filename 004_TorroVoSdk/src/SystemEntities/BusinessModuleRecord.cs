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
	/// <summary> BusinessData class for businessmodule entity. </summary>
	[Serializable, DataContract]
	public class BusinessModuleRecord : BusinessData {
		/// <summary> Gets the +database table name for BusinessModule entity.. </summary>
		public const string DatabaseTableName = "businessmodule";

		/// <summary> Gets the +database primary key name.for BusinessModule entity.. </summary>
		public const string DatabasePrimaryKeyName = "businessmoduleid";

		/// <summary> Gets the query fields. </summary>
		private string[] GetFields() {
			return new []{ /* Primary Key */DatabasePrimaryKeyName, "inactive", "name"};
		}

		/// <summary> Gets all the query fields. </summary>
		private string[] GetAllFields() {
			// This list adds the group id and the availability and paid-module flags, which the
			// short list leaves out.
			return new []{ "availableforallapplications", "businessmodulegroupid", /* Primary Key */DatabasePrimaryKeyName, "createdby", "createdon", "inactive", "ispaidmodule", "modifiedby", "modifiedon", "name"};
		}

		/// <summary> Initializes a new instance of the <see cref="BusinessModuleRecord" /> class.
		/// <para> Table: businessmodule | Primary Key: businessmoduleid | Primary Field: name</para>
		/// </summary>
		public BusinessModuleRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) {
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
			// XmlSerializer calls this by convention. A null Inactive is not written to the XML.
			return Inactive.HasValue;
		}

		/// <summary> Returns the retrieve by id query for BusinessModule entity.. </summary>
		/// <param name="id">The business module unique identifier.</param>
		/// <param name="includeFormattedData">Include created by and modified by user names in the result.</param>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
			var query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			if (includeFormattedData) {
				// The audit columns and the group id are added only for formatted requests. The
				// plain query returns the key, inactive and name.
				query.AddThisTableFields(GetAllFields());
				// The group name field depends on the businessmodulegroup join further down. Both
				// must use the same alias.
				query.Fields.Add(new DataField("name", "businessmodulegroupbusinessmodulegroupid", "businessmodulegroupid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.AddThisTableRelationship("businessmodulegroup", "businessmodulegroupid", "businessmodulegroupid", JoinOperator.LeftJoin, "businessmodulegroupbusinessmodulegroupid", false);
				// Each systemuser join has its own alias, so the creator and modifier names stay
				// separate. Being left joins, they still return the record when a user row is
				// missing.
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
			}

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		/// <summary> Returns the B [retrive multiple query] for BusinessModule entity.. </summary>
		public override DataQuery RetriveMultipleQuery() {
			return new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
		}

		/// <summary> Returns the retrieve multiple query based on multiple data request. </summary>
		/// <param name="request">The retrieve multiple request to include default query filters.</param>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request) {
			var query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

			// A null IncludeFormattedData counts as false, so no joins are added.
			if (request.IncludeFormattedData.GetValueOrDefault()) {
				// The module group name is read through the join alias defined below. The field
				// and its join must be added or removed together.
				query.Fields.Add(new DataField("name", "businessmodulegroupbusinessmodulegroupid", "businessmodulegroupid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				// A left join keeps modules that have no group, or whose group row is missing. For
				// them the group name comes back null.
				query.AddThisTableRelationship("businessmodulegroup", "businessmodulegroupid", "businessmodulegroupid", JoinOperator.LeftJoin, "businessmodulegroupbusinessmodulegroupid", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
			}
			// Name ascending is the default order. A non-empty SortOptions list removes it and
			// puts the caller orders in its place.
			query.AddThisTableOrder("name", SortOrder.Ascending);
			if (request.UsePaging) {
				// When UsePaging is true, both PageNumber and RecordsPerPage must be set. An empty
				// nullable makes .Value throw InvalidOperationException.
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			if (request.SortOptions != null && request.SortOptions.Count > 0) {
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// The primary key is always added as the final order. Rows with equal names then come
			// back in a fixed order, so pages do not overlap.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
			if (request.SearchBy.IsNotEmpty()) {
				// The search uses its own Or sub-filter under the And root. At present it holds a
				// single Like condition on the name.
				query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
			}
			return query;
		}

		/// <summary> On de-serialize post-processing. </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c) {
			// DataContract deserialization bypasses the constructor, so the table and key names
			// are set here before the members are read.
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}
	}
}
