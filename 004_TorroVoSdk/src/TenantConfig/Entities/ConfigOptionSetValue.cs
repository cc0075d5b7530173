/*
 * Maps rows of the "optionsetvalue" table onto a typed entity built on BusinessData, in the same
 * pattern as ConfigOptionSet. Each property is a typed view over the base's per-column store, with
 * change flags and previous values alongside. A row carries an optionsetid Guid, the same column
 * name ConfigOptionSet uses as its key, together with a display name for that reference that the
 * base stores separately. The query builders fetch one record by id or many records, and can
 * left-join configuser twice for the creator's and modifier's names. OnDeserializing restores the
 * table and key names, since deserialization skips the constructor.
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
	public class ConfigOptionSetValue : BusinessData {
		
		/// <summary>
		/// Passed to the base constructor, used by every query builder, and reset by
		/// OnDeserializing.
		/// </summary>
		public const string DatabaseTableName = "optionsetvalue";
		public const string DatabasePrimaryKeyName = "optionsetvalueid";
		
		#region Private Functions
		
		/// <summary>
		/// Columns for a plain read: the key and five data columns, without the audit columns.
		/// </summary>
		private string[] GetFields() {
			return new string[] { 
				
				DatabasePrimaryKeyName,
				"availablefornewrecords",
				"displayorder",
				"numericcode",
				"optionsetid",
				"text"
			};
		}

		/// <summary>
		/// All mapped columns including createdby, createdon, modifiedby and modifiedon; the
		/// request-based list query always selects these.
		/// </summary>
		private string[] GetAllFields() {
			return new string[] {
				
					"availablefornewrecords",
					"createdby",
					"createdon",
					"displayorder",
					"modifiedby",
					"modifiedon",
					"numericcode",
					"optionsetid",
					DatabasePrimaryKeyName,
					"text"
			};
		}
		#endregion
		
		/// <summary>
		/// The base depends on these names for field access and for the queries.
		/// </summary>
		public ConfigOptionSetValue() : base(DatabaseTableName, DatabasePrimaryKeyName) {
			
		}

		#region Declared Fields
		
		/// <summary>
		/// Read through GetGuidValue instead of GetFieldValue, and written back through the indexer
		/// under "optionsetid".
		/// </summary>
		[IgnoreDataMember]
		public Guid? OptionSetId {
			get { return GetGuidValue("optionsetid")	; }
			set { this["optionsetid"] = value			; }
		}
		/// <summary>
		/// Should Serialize method for OptionSetId
		/// </summary>
		public bool ShouldSerializeOptionSetId() {
			// XmlSerializer calls ShouldSerialize{Property} by convention, so a null OptionSetId
			// is omitted from XML.
			return OptionSetId.HasValue;
		}

		[IgnoreDataMember]
		public int? DisplayOrder {
			get { return GetFieldValue<int?>("displayorder")		; }
			set { this["displayorder"] = value						; }
		}
		/// <summary>
		/// Should Serialize method for DisplayOrder
		/// </summary>
		public bool ShouldSerializeDisplayOrder() {
			// A null DisplayOrder is omitted from XML under the same convention.
			return DisplayOrder.HasValue;
		}

		[IgnoreDataMember]
		public string Text {
			// Kept in the base field store under "text"; ValidateMaxLength caps it at 400
			// characters.
			get { return GetFieldValue<string>("text")			; }
			set { this["text"] = value							; }
		}

		[IgnoreDataMember]
		public bool? AvailableForNewRecords {
			get { return GetFieldValue<bool?>("availablefornewrecords")		; }
			set { this["availablefornewrecords"] = value					; }
		}
		/// <summary>
		/// Should Serialize method for AvailableForNewRecords
		/// </summary>
		public bool ShouldSerializeAvailableForNewRecords() {
			// A null AvailableForNewRecords is left out of XML output.
			return AvailableForNewRecords.HasValue;
		}

		[IgnoreDataMember]
		public int? NumericCode {
			get { return GetFieldValue<int?>("numericcode")			; }
			set { this["numericcode"] = value						; }
		}
		/// <summary>
		/// Should Serialize method for NumericCode
		/// </summary>
		public bool ShouldSerializeNumericCode() {
			// A null NumericCode is left out of XML output.
			return NumericCode.HasValue;
		}



		#endregion

		#region Not Mapped Props

		/// <summary>
		/// Each flag asks the base's change tracking about one column; the flags are read-only and
		/// excluded from XML.
		/// </summary>
		[XmlIgnore]
		public bool OptionSetIdHasChanged {
			get { return HasChanged("optionsetid")				; }	
		}

		[XmlIgnore]
		public bool DisplayOrderHasChanged {
			get { return HasChanged("displayorder")				; }	
		}

		[XmlIgnore]
		public bool TextHasChanged {
			get { return HasChanged("text")						; }	
		}

		[XmlIgnore]
		public bool AvailableForNewRecordsHasChanged {
			get { return HasChanged("availablefornewrecords")	; }	
		}

		[XmlIgnore]
		public bool NumericCodeHasChanged {
			get { return HasChanged("numericcode")				; }	
		}



		#endregion

		#region OldValue Props


		/// <summary>
		/// The previous optionsetid comes through GetPreviousGuidValue, the Guid counterpart of
		/// GetPreviousFieldValue.
		/// </summary>
		[XmlIgnore]
		public Guid? OptionSetIdOldValue {
			get { return GetPreviousGuidValue("optionsetid")				; }
		}

		[XmlIgnore]
		public int? DisplayOrderOldValue {
			get { return GetPreviousFieldValue<int?>("displayorder")		; }
		}

		[XmlIgnore]
		public string TextOldValue {
			get { return GetPreviousFieldValue<string>("text")				; }
		}

		[XmlIgnore]
		public bool? AvailableForNewRecordsOldValue {
			get { return GetPreviousFieldValue<bool?>("availablefornewrecords")		; }
		}

		[XmlIgnore]
		public int? NumericCodeOldValue {
			get { return GetPreviousFieldValue<int?>("numericcode")					; }
		}




		#endregion

		#region Object(s)
		/// <summary>
		/// Display Value for the Lookup field OptionSetId Id
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string OptionSetIdName {
			// The display name of the referenced record, held by the base apart from the Guid
			// itself. ConfigOptionSetValueProperties exposes it as "optionsetid_cwname", the same
			// _cwname suffix used for the joined user names.
			get { return GetReferenceFieldValueName("optionsetid")				; }
			set { SetReferenceFieldValueName("optionsetid", value)				; }
		}
		/// <summary>
		/// Display Value for the field OptionSetId Id has it changed?
		/// </summary>
		[XmlIgnore]
		public bool OptionSetIdNameHasChanged {
			// Tracks changes to the display name separately from OptionSetIdHasChanged, which
			// covers the Guid.
			get { return HasReferenceFieldValueNameChanged("optionsetid")		; }
		}
		/// <summary>
		/// Display Value of the Lookup field OptionSetId previous value
		/// </summary>
		[XmlIgnore]
		public string OptionSetIdNameOldValue {
			// The display name the base recorded before the latest change.
			get { return GetPreviousReferenceFieldValueName("optionsetid")		; }
		}
		#endregion
		#region Retrieve Query
		/// <summary>
		/// Builds a single-record query from the plain columns, an AND filter and a key-equals-id
		/// condition.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
			DataQuery query = new DataQuery(DatabaseTableName, GetFields());

			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);
			// Formatted data adds all columns plus creator and modifier full names. Left joins
			// keep records whose user references match no configuser row.
			if(includeFormattedData) {
				query.AddThisTableFields(this.GetAllFields());
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
				query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
			}

			// Added after any joins and applied to this table's key column.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return query;
		}

		/// <summary>
		/// Always joins the creator and modifier names, with no paging, sorting or filter
		/// condition.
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
		/// Assembles the list query from a request: all columns, optional joins, optional paging,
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

			// With UsePaging set, PageNumber and RecordsPerPage must be non-null, because
			// Nullable.Value throws on null.
			if(request.UsePaging) {
				queryObj.PageNumber = request.PageNumber.Value;
				queryObj.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Non-empty SortOptions replace any existing orders. A null or empty list leaves them
			// unchanged.
			if(request.SortOptions != null && request.SortOptions.Count > 0) {
				queryObj.Orders.Clear();
				queryObj.Orders.AddRange(request.SortOptions);
			}

			// Key ascending is always the final order. For example, with SortOptions
			// [displayorder], rows that share a displayorder fall back to optionsetvalueid, which
			// keeps paging stable.
			queryObj.AddThisTableOrder(queryObj.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

			return queryObj;
		}
		#endregion
		/// <summary>
		/// The 400 limit must match Text_MaxLength in ConfigOptionSetValueProperties.
		/// </summary>
		private void ValidateMaxLength() {
			ParameterHandler.ThrowIfMaxLengthExceed(Text, "Text", "Validation", 400);
		}
		/// <summary>
		/// Runs before members are read in and sets the names that the skipped constructor would
		/// have set.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c) {
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}
	}

	/// <summary>
	/// Column-name constants matching the literals in ConfigOptionSetValue, so callers can name
	/// fields without an instance.
	/// </summary>
	public static class ConfigOptionSetValueProperties {
		
		public static readonly string DatabaseTableName = "optionsetvalue";
		public static readonly string DatabasePrimaryKeyName = "optionsetvalueid";
		public static readonly string OptionSetId = "optionsetid";
		public static readonly string DisplayOrder = "displayorder";
		public static readonly string Text = "text";
		public static readonly string AvailableForNewRecords = "availablefornewrecords";
		public static readonly string NumericCode = "numericcode";
		/// <summary>
		/// The key for the reference display name that OptionSetIdName reads and writes.
		/// </summary>
		public static readonly string OptionSetIdName = "optionsetid_cwname";
		public static readonly int Text_MaxLength = 400;
	}
}
