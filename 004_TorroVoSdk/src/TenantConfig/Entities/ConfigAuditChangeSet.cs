/*
 * Maps one row of the auditchangeset table to typed properties: each property reads and writes a
 * column by name through the BusinessData base, with a previous and a new column for each value
 * type (boolean, checklist, date, date-time, decimal, guid, int, time, text) plus the field name,
 * field type and linked audit id. Next to each value property sit a HasChanged flag and an
 * OldValue reader keyed on the same column string, so renaming a column means editing every member
 * and field list that spells it. Three query builders share the table name, key name and field
 * lists. They differ in whether they add the join to the audit table for its record title and
 * whether they apply paging and sorting. The deserializing hook restores the table and key names
 * that the constructor normally supplies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;


namespace TorroVo.Sdk.TenantConfig.Entities
{
	[Serializable]
	[DataContract]
	public class ConfigAuditChangeSet : BusinessData
	{
		/// <summary>
		/// Passed to the base constructor and used by every query builder as the source table; the
		/// deserializing hook writes it back because the constructor is skipped in that path.
		/// </summary>
		public const string DatabaseTableName = "auditchangeset";
		public const string DatabasePrimaryKeyName = "auditchangesetid";

		/// <summary>
		/// Columns selected by the basic by-id and parameterless list queries. Adding a column
		/// means editing this array, GetAllFields, and the typed, HasChanged and OldValue members
		/// that name it.
		/// </summary>
		private string[] GetFields()
		{
			return new string[] {
			DatabasePrimaryKeyName,
			"auditid",
			"fieldname",
			"fieldtype",
			"newbooleanvalue",
			"newchecklistvalue",
			"newdatetimevalue",
			"newdatevalue",
			"newdecimalvalue",
			"newguidvalue",
			"newintvalue",
			"newtimevalue",
			"newvalue",
			"previousbooleanvalue",
			"previouschecklistvalue",
			"previousdatetimevalue",
			"previousdatevalue",
			"previousdecimalvalue",
			"previousguidvalue",
			"previousintvalue",
			"previoustimevalue",
			"previousvalue"
			};
		}

		/// <summary>
		/// Columns added when formatted data is requested by id, and the base column set for the
		/// request-driven query; it holds the same twenty-two names as GetFields.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[] {
			DatabasePrimaryKeyName,
			"auditid",
			"fieldname",
			"fieldtype",
			"newbooleanvalue",
			"newchecklistvalue",
			"newdatetimevalue",
			"newdatevalue",
			"newdecimalvalue",
			"newguidvalue",
			"newintvalue",
			"newtimevalue",
			"newvalue",
			"previousbooleanvalue",
			"previouschecklistvalue",
			"previousdatetimevalue",
			"previousdatevalue",
			"previousdecimalvalue",
			"previousguidvalue",
			"previousintvalue",
			"previoustimevalue",
			"previousvalue"
			};
		}


		/// <summary>
		/// Binds the instance to the auditchangeset table and its auditchangesetid key; this class
		/// declares no backing fields, so every column value lives in the base.
		/// </summary>
		public ConfigAuditChangeSet()
		: base(DatabaseTableName, DatabasePrimaryKeyName)
		{

		}




		
		/// <summary>
		/// Each getter reads the named column and each setter writes through the base indexer;
		/// IgnoreDataMember keeps these typed views out of data-contract output.
		/// </summary>
		[IgnoreDataMember]
		public Guid? AuditId
		{
			// Guid columns go through GetGuidValue rather than the generic GetFieldValue used for
			// the other types; the previous and new guid values follow the same split.
			get { return this.GetGuidValue("auditid"); }
			set { this["auditid"] = value; }
		}


		[IgnoreDataMember]
		public string FieldName
		{
			get { return this.GetFieldValue<string>("fieldname"); }
			set { this["fieldname"] = value; }
		}


		[IgnoreDataMember]
		public string NewValue
		{
			get { return this.GetFieldValue<string>("newvalue"); }
			set { this["newvalue"] = value; }
		}


		[IgnoreDataMember]
		public string PreviousValue
		{
			get { return this.GetFieldValue<string>("previousvalue"); }
			set { this["previousvalue"] = value; }
		}


		[IgnoreDataMember]
		public bool? PreviousBooleanValue
		{
			get { return this.GetFieldValue<bool?>("previousbooleanvalue"); }
			set { this["previousbooleanvalue"] = value; }
		}


		[IgnoreDataMember]
		public bool? NewBooleanValue
		{
			get { return this.GetFieldValue<bool?>("newbooleanvalue"); }
			set { this["newbooleanvalue"] = value; }
		}


		/// <summary>
		/// Date and date-time columns are both exposed as DateTime? and differ only in the column
		/// they map to.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? PreviousDateValue
		{
			get { return this.GetFieldValue<DateTime?>("previousdatevalue"); }
			set { this["previousdatevalue"] = value; }
		}


		[IgnoreDataMember]
		public DateTime? NewDateValue
		{
			get { return this.GetFieldValue<DateTime?>("newdatevalue"); }
			set { this["newdatevalue"] = value; }
		}


		[IgnoreDataMember]
		public decimal? PreviousDecimalValue
		{
			get { return this.GetFieldValue<decimal?>("previousdecimalvalue"); }
			set { this["previousdecimalvalue"] = value; }
		}


		[IgnoreDataMember]
		public decimal? NewDecimalValue
		{
			get { return this.GetFieldValue<decimal?>("newdecimalvalue"); }
			set { this["newdecimalvalue"] = value; }
		}


		[IgnoreDataMember]
		public int? PreviousIntValue
		{
			get { return this.GetFieldValue<int?>("previousintvalue"); }
			set { this["previousintvalue"] = value; }
		}


		[IgnoreDataMember]
		public int? NewIntValue
		{
			get { return this.GetFieldValue<int?>("newintvalue"); }
			set { this["newintvalue"] = value; }
		}


		[IgnoreDataMember]
		public Guid? PreviousGuidValue
		{
			get { return this.GetGuidValue("previousguidvalue"); }
			set { this["previousguidvalue"] = value; }
		}


		[IgnoreDataMember]
		public Guid? NewGuidValue
		{
			get { return this.GetGuidValue("newguidvalue"); }
			set { this["newguidvalue"] = value; }
		}


		[IgnoreDataMember]
		public DateTime? PreviousDateTimeValue
		{
			get { return this.GetFieldValue<DateTime?>("previousdatetimevalue"); }
			set { this["previousdatetimevalue"] = value; }
		}


		[IgnoreDataMember]
		public DateTime? NewDateTimeValue
		{
			get { return this.GetFieldValue<DateTime?>("newdatetimevalue"); }
			set { this["newdatetimevalue"] = value; }
		}


		[IgnoreDataMember]
		public TimeSpan? PreviousTimeValue
		{
			get { return this.GetFieldValue<TimeSpan?>("previoustimevalue"); }
			set { this["previoustimevalue"] = value; }
		}


		[IgnoreDataMember]
		public TimeSpan? NewTimeValue
		{
			get { return this.GetFieldValue<TimeSpan?>("newtimevalue"); }
			set { this["newtimevalue"] = value; }
		}


		/// <summary>
		/// Stored as a plain int?; this class gives its values no meaning and does not check that
		/// only the matching typed pair is filled.
		/// </summary>
		[IgnoreDataMember]
		public int? FieldType
		{
			get { return this.GetFieldValue<int?>("fieldtype"); }
			set { this["fieldtype"] = value; }
		}


		[IgnoreDataMember]
		public string PreviousChecklistValue
		{
			get { return this.GetFieldValue<string>("previouschecklistvalue"); }
			set { this["previouschecklistvalue"] = value; }
		}


		[IgnoreDataMember]
		public string NewChecklistValue
		{
			get { return this.GetFieldValue<string>("newchecklistvalue"); }
			set { this["newchecklistvalue"] = value; }
		}



		
		/// <summary>
		/// Each flag asks the base whether the named column has changed; XmlIgnore keeps these
		/// read-only derived values out of XML.
		/// </summary>
		[XmlIgnore]
		public bool AuditIdHasChanged
		{
			get { return this.HasChanged("auditid"); }
		}


		[XmlIgnore]
		public bool FieldNameHasChanged
		{
			get { return this.HasChanged("fieldname"); }
		}


		[XmlIgnore]
		public bool NewValueHasChanged
		{
			get { return this.HasChanged("newvalue"); }
		}


		[XmlIgnore]
		public bool PreviousValueHasChanged
		{
			get { return this.HasChanged("previousvalue"); }
		}


		[XmlIgnore]
		public bool PreviousBooleanValueHasChanged
		{
			get { return this.HasChanged("previousbooleanvalue"); }
		}


		[XmlIgnore]
		public bool NewBooleanValueHasChanged
		{
			get { return this.HasChanged("newbooleanvalue"); }
		}


		[XmlIgnore]
		public bool PreviousDateValueHasChanged
		{
			get { return this.HasChanged("previousdatevalue"); }
		}


		[XmlIgnore]
		public bool NewDateValueHasChanged
		{
			get { return this.HasChanged("newdatevalue"); }
		}


		[XmlIgnore]
		public bool PreviousDecimalValueHasChanged
		{
			get { return this.HasChanged("previousdecimalvalue"); }
		}


		[XmlIgnore]
		public bool NewDecimalValueHasChanged
		{
			get { return this.HasChanged("newdecimalvalue"); }
		}


		[XmlIgnore]
		public bool PreviousIntValueHasChanged
		{
			get { return this.HasChanged("previousintvalue"); }
		}


		[XmlIgnore]
		public bool NewIntValueHasChanged
		{
			get { return this.HasChanged("newintvalue"); }
		}


		[XmlIgnore]
		public bool PreviousGuidValueHasChanged
		{
			get { return this.HasChanged("previousguidvalue"); }
		}


		[XmlIgnore]
		public bool NewGuidValueHasChanged
		{
			get { return this.HasChanged("newguidvalue"); }
		}


		[XmlIgnore]
		public bool PreviousDateTimeValueHasChanged
		{
			get { return this.HasChanged("previousdatetimevalue"); }
		}


		[XmlIgnore]
		public bool NewDateTimeValueHasChanged
		{
			get { return this.HasChanged("newdatetimevalue"); }
		}


		[XmlIgnore]
		public bool PreviousTimeValueHasChanged
		{
			get { return this.HasChanged("previoustimevalue"); }
		}


		[XmlIgnore]
		public bool NewTimeValueHasChanged
		{
			get { return this.HasChanged("newtimevalue"); }
		}


		[XmlIgnore]
		public bool FieldTypeHasChanged
		{
			get { return this.HasChanged("fieldtype"); }
		}


		[XmlIgnore]
		public bool PreviousChecklistValueHasChanged
		{
			get { return this.HasChanged("previouschecklistvalue"); }
		}


		[XmlIgnore]
		public bool NewChecklistValueHasChanged
		{
			get { return this.HasChanged("newchecklistvalue"); }
		}




		
		/// <summary>
		/// OldValue readers return a column's earlier value from the base, through
		/// GetPreviousGuidValue for guid columns and GetPreviousFieldValue otherwise. The names
		/// stack: PreviousValueOldValue is the earlier content of the previousvalue column, not the
		/// audited field's old value.
		/// </summary>
		[XmlIgnore]
		public Guid? AuditIdOldValue
		{
			get { return this.GetPreviousGuidValue("auditid"); }
		}


		[XmlIgnore]
		public string FieldNameOldValue
		{
			get { return this.GetPreviousFieldValue<string>("fieldname"); }
		}


		[XmlIgnore]
		public string NewValueOldValue
		{
			get { return this.GetPreviousFieldValue<string>("newvalue"); }
		}


		[XmlIgnore]
		public string PreviousValueOldValue
		{
			get { return this.GetPreviousFieldValue<string>("previousvalue"); }
		}


		[XmlIgnore]
		public bool? PreviousBooleanValueOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("previousbooleanvalue"); }
		}


		[XmlIgnore]
		public bool? NewBooleanValueOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("newbooleanvalue"); }
		}


		[XmlIgnore]
		public DateTime? PreviousDateValueOldValue
		{
			get { return this.GetPreviousFieldValue<DateTime?>("previousdatevalue"); }
		}


		[XmlIgnore]
		public DateTime? NewDateValueOldValue
		{
			get { return this.GetPreviousFieldValue<DateTime?>("newdatevalue"); }
		}


		[XmlIgnore]
		public decimal? PreviousDecimalValueOldValue
		{
			get { return this.GetPreviousFieldValue<decimal?>("previousdecimalvalue"); }
		}


		[XmlIgnore]
		public decimal? NewDecimalValueOldValue
		{
			get { return this.GetPreviousFieldValue<decimal?>("newdecimalvalue"); }
		}


		[XmlIgnore]
		public int? PreviousIntValueOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("previousintvalue"); }
		}


		[XmlIgnore]
		public int? NewIntValueOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("newintvalue"); }
		}


		[XmlIgnore]
		public Guid? PreviousGuidValueOldValue
		{
			get { return this.GetPreviousGuidValue("previousguidvalue"); }
		}


		[XmlIgnore]
		public Guid? NewGuidValueOldValue
		{
			get { return this.GetPreviousGuidValue("newguidvalue"); }
		}


		[XmlIgnore]
		public DateTime? PreviousDateTimeValueOldValue
		{
			get { return this.GetPreviousFieldValue<DateTime?>("previousdatetimevalue"); }
		}


		[XmlIgnore]
		public DateTime? NewDateTimeValueOldValue
		{
			get { return this.GetPreviousFieldValue<DateTime?>("newdatetimevalue"); }
		}


		[XmlIgnore]
		public TimeSpan? PreviousTimeValueOldValue
		{
			get { return this.GetPreviousFieldValue<TimeSpan?>("previoustimevalue"); }
		}


		[XmlIgnore]
		public TimeSpan? NewTimeValueOldValue
		{
			get { return this.GetPreviousFieldValue<TimeSpan?>("newtimevalue"); }
		}


		[XmlIgnore]
		public int? FieldTypeOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("fieldtype"); }
		}


		[XmlIgnore]
		public string PreviousChecklistValueOldValue
		{
			get { return this.GetPreviousFieldValue<string>("previouschecklistvalue"); }
		}


		[XmlIgnore]
		public string NewChecklistValueOldValue
		{
			get { return this.GetPreviousFieldValue<string>("newchecklistvalue"); }
		}




		/// <summary>
		/// XmlSerializer recognizes this ShouldSerialize naming pattern, so a nullable property
		/// with no value is left out of XML; for example, a null AuditId produces no AuditId
		/// element. Only the nullable value-type properties have such a method, and the string
		/// properties have none.
		/// </summary>
		public bool ShouldSerializeAuditId()
		{
			return this.AuditId.HasValue;
		}


		public bool ShouldSerializePreviousBooleanValue()
		{
			return this.PreviousBooleanValue.HasValue;
		}


		public bool ShouldSerializeNewBooleanValue()
		{
			return this.NewBooleanValue.HasValue;
		}


		public bool ShouldSerializePreviousDateValue()
		{
			return this.PreviousDateValue.HasValue;
		}


		public bool ShouldSerializeNewDateValue()
		{
			return this.NewDateValue.HasValue;
		}


		public bool ShouldSerializePreviousDecimalValue()
		{
			return this.PreviousDecimalValue.HasValue;
		}


		public bool ShouldSerializeNewDecimalValue()
		{
			return this.NewDecimalValue.HasValue;
		}


		public bool ShouldSerializePreviousIntValue()
		{
			return this.PreviousIntValue.HasValue;
		}


		public bool ShouldSerializeNewIntValue()
		{
			return this.NewIntValue.HasValue;
		}


		public bool ShouldSerializePreviousGuidValue()
		{
			return this.PreviousGuidValue.HasValue;
		}


		public bool ShouldSerializeNewGuidValue()
		{
			return this.NewGuidValue.HasValue;
		}


		public bool ShouldSerializePreviousDateTimeValue()
		{
			return this.PreviousDateTimeValue.HasValue;
		}


		public bool ShouldSerializeNewDateTimeValue()
		{
			return this.NewDateTimeValue.HasValue;
		}


		public bool ShouldSerializePreviousTimeValue()
		{
			return this.PreviousTimeValue.HasValue;
		}


		public bool ShouldSerializeNewTimeValue()
		{
			return this.NewTimeValue.HasValue;
		}


		public bool ShouldSerializeFieldType()
		{
			return this.FieldType.HasValue;
		}



		
		/// <summary>
		/// Display name of the linked audit record, read and written through the reference-field
		/// helpers keyed by "auditid" rather than through the column indexer; excluded from both
		/// XML and data-contract output.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string AuditIdName
		{
			get { return this.GetReferenceFieldValueName("auditid"); }
			set { this.SetReferenceFieldValueName("auditid", value); }
		}

		/// <summary>
		/// Change tracking and the old value for the display name use their own reference-name
		/// helpers, separate from AuditIdHasChanged and AuditIdOldValue.
		/// </summary>
		[XmlIgnore]
		public bool AuditIdNameHasChanged
		{
			get { return this.HasReferenceFieldValueNameChanged("auditid"); }
		}

		[XmlIgnore]
		public string AuditIdNameOldValue
		{
			get { return this.GetPreviousReferenceFieldValueName("auditid"); }
		}


		
		/// <summary>
		/// Builds a single-record query: it starts from GetFields, adds the formatted columns and
		/// audit join only when asked, and always ends with an equality on the primary key.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			// An AND group as the root filter, so every condition added to it must hold.
			query.Filter = new DataFilter(LogicalOperator.And);

			// With the flag set, the audit row is left-joined under the alias auditauditid and its
			// recordtitle is returned as auditid_cwname; the left join keeps change sets with no
			// matching audit, giving a null title.
			if (includeFormattedData)
			{
				query.AddThisTableFields(GetAllFields());

				// Get related name
				query.Fields.Add(new DataField("recordtitle", "auditauditid", "auditid_cwname"));

				// Get related foreign key
				query.AddThisTableRelationship("audit", "auditid", "auditid", JoinOperator.LeftJoin, "auditauditid");
			}

			// For an id g the query filters auditchangesetid = g, so at most one row can match the
			// primary key.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return query;
		}


		
		/// <summary>
		/// Parameterless list query: the base columns plus the audit title join, applied with no
		/// flag check, and with no condition, paging or ordering set here.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			// Get related name
			query.Fields.Add(new DataField("recordtitle", "auditauditid", "auditid_cwname"));

			// Get related foreign key
			query.AddThisTableRelationship("audit", "auditid", "auditid", JoinOperator.LeftJoin, "auditauditid");

			return query;
		}

		/// <summary>
		/// Request-driven list query: it starts from GetAllFields, then adds formatted data, paging
		/// and sorting from the request in that order.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			var query = new DataQuery(DatabaseTableName, GetAllFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			#region Formatted data
			// GetValueOrDefault treats a missing flag as false, so the join is added only when
			// IncludeFormattedData is explicitly true.
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				// Get related name
				query.Fields.Add(new DataField("recordtitle", "auditauditid", "auditid_cwname"));

				// Get related foreign key
				query.AddThisTableRelationship("audit", "auditid", "auditid", JoinOperator.LeftJoin, "auditauditid");
			}
			#endregion

			#region Paging
			// When UsePaging is true, both PageNumber and RecordsPerPage must carry values,
			// because .Value is read without a check.
			if (request.UsePaging)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			#endregion

			#region Sorting
			// Caller sort options replace the existing orders, and a null or empty list leaves
			// them untouched. In either case the primary key is then added in ascending order, so
			// sorting by fieldname yields fieldname then auditchangesetid, which gives rows with
			// equal sort values a fixed order across pages.
			if (request.SortOptions != null &&
				request.SortOptions.Count > 0)
			{
				// clear default order
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

			// support EntityControl query paging
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
			#endregion

			return query;
		}


		
		/// <summary>
		/// Limits FieldName to 256 characters via ParameterHandler, passing the property name and a
		/// Validation category along with the value.
		/// </summary>
		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(this.FieldName, "FieldName", "Validation", 256);
		}


		/// <summary>
		/// The data-contract serializer does not run constructors, so this hook sets the table and
		/// key names that the constructor would otherwise pass to the base.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}
	}

}
