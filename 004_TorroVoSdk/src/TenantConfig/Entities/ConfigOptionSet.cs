/*
 * Maps rows of the "optionset" table onto a typed entity built on BusinessData. Each property
 * reads and writes the base's per-column store through GetFieldValue and the indexer, and the base
 * also supplies change flags and previous values. The field values are keyed by lowercase column
 * strings, which ConfigOptionSetProperties repeats for callers that have no instance. The three
 * query builders produce DataQuery objects that fetch one record by id or many records, and can
 * left-join configuser twice to add the creator's and modifier's names. OnDeserializing restores
 * the table and key names that the constructor sets on normal creation.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities {

	[Serializable]
	[DataContract]
	public class ConfigOptionSet : BusinessData {
		
		/// <summary>
		/// The table and key names go to the base constructor, and every query builder and the
		/// deserialization hook reuse them.
		/// </summary>
		public const string DatabaseTableName = "optionset";
		public const string DatabasePrimaryKeyName = "optionsetid";
		
		#region Private Functions
		
		/// <summary>
		/// Columns for a plain read: the key plus the five data columns, without the audit columns
		/// createdby, createdon, modifiedby and modifiedon.
		/// </summary>
		private string[] GetFields() {
			return new string[] { 
				
				DatabasePrimaryKeyName,
				"fieldname",
				"inactive",
				"name",
				"orderbytext",
				"tablename"
			};
		}

		/// <summary>
		/// Every mapped column, audit columns included; RetrieveMultipleQuery(request) always
		/// selects this list, while RetriveByIdQuery adds it only when formatted data is asked for.
		/// </summary>
		private string[] GetAllFields() {
			return new string[] {
				
					"createdby",
					"createdon",
					"fieldname",
					"inactive",
					"modifiedby",
					"modifiedon",
					"name",
					DatabasePrimaryKeyName,
					"orderbytext",
					"tablename"
			};
		}
		#endregion
		
		/// <summary>
		/// BusinessData needs the table and key names, because the field accessors and the queries
		/// work through them.
		/// </summary>
		public ConfigOptionSet() : base(DatabaseTableName, DatabasePrimaryKeyName) {
			
		}

		#region Declared Fields
		
		/// <summary>
		/// The value lives in the base field store under "name". The property is only a typed view
		/// of it and is kept out of the data contract.
		/// </summary>
		[IgnoreDataMember]
		public string Name {
			get { return GetFieldValue<string>("name")			; }
			set { this["name"] = value							; }
		}

		[IgnoreDataMember]
		public bool? OrderByText {
			get { return GetFieldValue<bool?>("orderbytext")	; }
			set { this["orderbytext"] = value					; }
		}
		/// <summary>
		/// Should Serialize method for OrderByText
		/// </summary>
		public bool ShouldSerializeOrderByText() {
			// XmlSerializer calls ShouldSerialize{Property} by convention, so a null OrderByText
			// is left out of XML output.
			return OrderByText.HasValue;
		}

		[IgnoreDataMember]
		public bool? Inactive {
			get { return GetFieldValue<bool?>("inactive")		; }
			set { this["inactive"] = value						; }
		}
		/// <summary>
		/// Should Serialize method for Inactive
		/// </summary>
		public bool ShouldSerializeInactive() {
			// Same convention as ShouldSerializeOrderByText: a null Inactive is omitted from XML.
			return Inactive.HasValue;
		}

		[IgnoreDataMember]
		public string TableName {
			get { return GetFieldValue<string>("tablename")		; }
			set { this["tablename"] = value						; }
		}

		[IgnoreDataMember]
		public string FieldName {
			get { return GetFieldValue<string>("fieldname")		; }
			set { this["fieldname"] = value						; }
		}



		#endregion

		#region Not Mapped Props

		/// <summary>
		/// Change flags come from the base's tracking for each column, have no stored value of
		/// their own, and are kept out of XML.
		/// </summary>
		[XmlIgnore]
		public bool NameHasChanged {
			get { return HasChanged("name")						; }	
		}

		[XmlIgnore]
		public bool OrderByTextHasChanged {
			get { return HasChanged("orderbytext")				; }	
		}

		[XmlIgnore]
		public bool InactiveHasChanged {
			get { return HasChanged("inactive")					; }	
		}

		[XmlIgnore]
		public bool TableNameHasChanged {
			get { return HasChanged("tablename")				; }	
		}

		[XmlIgnore]
		public bool FieldNameHasChanged {
			get { return HasChanged("fieldname")				; }	
		}



		#endregion

		#region OldValue Props


		/// <summary>
		/// Returns the value the base recorded for the column as its previous value, with the same
		/// type as the matching current-value property.
		/// </summary>
		[XmlIgnore]
		public string NameOldValue {
			get { return GetPreviousFieldValue<string>("name")			; }
		}

		[XmlIgnore]
		public bool? OrderByTextOldValue {
			get { return GetPreviousFieldValue<bool?>("orderbytext")	; }
		}

		[XmlIgnore]
		public bool? InactiveOldValue {
			get { return GetPreviousFieldValue<bool?>("inactive")		; }
		}

		[XmlIgnore]
		public string TableNameOldValue {
			get { return GetPreviousFieldValue<string>("tablename")		; }
		}

		[XmlIgnore]
		public string FieldNameOldValue {
			get { return GetPreviousFieldValue<string>("fieldname")		; }
		}




		#endregion

		#region Retrieve Query
		/// <summary>
		/// Builds a single-record query from the plain field list, an AND filter and a condition
		/// that the key equals id.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
			DataQuery query = new DataQuery(DatabaseTableName, GetFields());

			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);
			// Formatted data adds the full column list and the joined user names. Left joins keep
			// the record even when createdby or modifiedby matches no configuser row.
			if(includeFormattedData) {
				query.AddThisTableFields(this.GetAllFields());
				// Reads fullname from the join aliased configusercreatedby and returns it as
				// createdby_cwname, so this alias must match the one passed to
				// AddThisTableRelationship below.
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
				query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
			}

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);

			return query;
		}

		/// <summary>
		/// Unlike the request overload, this always includes the creator and modifier names, and it
		/// adds no paging, sorting or condition.
		/// </summary>
		public override DataQuery RetriveMultipleQuery() {
			DataQuery queryObj = new DataQuery(DatabaseTableName, GetFields());
			queryObj.PrimaryKeyName = DatabasePrimaryKeyName;
			queryObj.Filter = new DataFilter(LogicalOperator.And);
			queryObj.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
			queryObj.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
			queryObj.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
			queryObj.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
			return queryObj;
		}

		/// <summary>
		/// Builds the list query in order: all columns, optional user-name joins, optional paging,
		/// the caller's sort order, then key order.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request) {
			DataQuery queryObj = new DataQuery(DatabaseTableName, GetAllFields());
			queryObj.PrimaryKeyName = DatabasePrimaryKeyName;
			queryObj.Filter = new DataFilter(LogicalOperator.And);

			// A null IncludeFormattedData counts as false.
			if(request.IncludeFormattedData.GetValueOrDefault()) {
				queryObj.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				queryObj.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				queryObj.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
				queryObj.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
			}

			// When UsePaging is true, PageNumber and RecordsPerPage must both have values, since
			// Nullable.Value throws InvalidOperationException on null.
			if(request.UsePaging) {
				queryObj.PageNumber = request.PageNumber.Value;
				queryObj.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// A non-empty SortOptions list replaces any orders already on the query. A null or
			// empty list leaves them as they are.
			if(request.SortOptions != null && request.SortOptions.Count > 0) {
				queryObj.Orders.Clear();
				queryObj.Orders.AddRange(request.SortOptions);
			}

			// Key order is always appended last as a tie-breaker, which keeps rows with equal sort
			// values in a stable order across pages. For example, SortOptions [name] sorts by
			// name, then by optionsetid.
			queryObj.AddThisTableOrder(queryObj.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

			return queryObj;
		}
		#endregion
		/// <summary>
		/// The limits 200, 256 and 256 match Name_MaxLength, TableName_MaxLength and
		/// FieldName_MaxLength in ConfigOptionSetProperties, so change both places together.
		/// </summary>
		private void ValidateMaxLength() {
			ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 200);
				ParameterHandler.ThrowIfMaxLengthExceed(TableName, "TableName", "Validation", 256);
				ParameterHandler.ThrowIfMaxLengthExceed(FieldName, "FieldName", "Validation", 256);
		}
		/// <summary>
		/// Deserialization does not run the constructor, so this sets the table and key names
		/// before the members are read in.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c) {
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}
	}

	/// <summary>
	/// Column-name constants for naming ConfigOptionSet fields without an instance. The strings
	/// repeat the literals used in the class and must stay equal to them.
	/// </summary>
	public static class ConfigOptionSetProperties {
		
		public static readonly string DatabaseTableName = "optionset";
		public static readonly string DatabasePrimaryKeyName = "optionsetid";
		public static readonly string Name = "name";
		public static readonly string OrderByText = "orderbytext";
		public static readonly string TableName = "tablename";
		public static readonly string FieldName = "fieldname";
		public static readonly int Name_MaxLength = 200;
		public static readonly int TableName_MaxLength = 256;
		public static readonly int FieldName_MaxLength = 256;
	}
}
