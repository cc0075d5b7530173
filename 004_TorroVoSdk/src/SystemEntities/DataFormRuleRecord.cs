/*
 * Wraps one row of the dataformrule table as a BusinessData record whose values are read and
 * written through the base class by lowercase column keys. The typed properties, the HasChanged
 * and OldValue members and the reference-name members all pass those same keys to base methods, so
 * one column string ties them together. The query methods build DataQuery objects over two column
 * lists and can left-join referenced tables to fill the *_cwname display columns. Create and
 * update run the base validation first and then this class's required-field and length checks.
 */
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.Interface;
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities {
	[DataContract, Serializable]
	public class DataFormRuleRecord : BusinessData {
		/// <summary>
		/// Passed to the base constructor, set again in OnDeserializing, and used as the root table
		/// of every query built here.
		/// </summary>
		public const string DatabaseTableName = "dataformrule";
		public const string DatabasePrimaryKeyName = "dataformruleid";
		#region Private Methods
		/// <summary>
		/// Columns for a plain fetch: the primary key first, then the eleven data columns, without
		/// the createdby, createdon, modifiedby and modifiedon audit columns.
		/// </summary>
		private string[] GetFields() {
			return new string[] { DatabasePrimaryKeyName
					, "businessmoduleid"
					, "businessobjectid"
					, "dataformid"
					, "description"
					, "inactive"
					, "name"
					, "originatingproductid"
					, "published"
					, "rulescript"
					, "ruleversion"
					, "rulexml" };
		}

		/// <summary>
		/// The same columns as GetFields plus the four audit columns, sixteen in all and listed
		/// alphabetically; the formatted queries need createdby and modifiedby here because the
		/// systemuser joins below hang off them.
		/// </summary>
		private string[] GetAllFields() {
			return new string[] { "businessmoduleid"
					, "businessobjectid"
					, "createdby"
					, "createdon"
					, "dataformid"
					, DatabasePrimaryKeyName
					, "description"
					, "inactive"
					, "modifiedby"
					, "modifiedon"
					, "name"
					, "originatingproductid"
					, "published"
					, "rulescript"
					, "ruleversion"
					, "rulexml" };
		}
		#endregion
		
		#region Constructors
		/// <summary>
		/// Hands the table and key names to BusinessData; OnDeserializing sets the same pair
		/// because deserialization does not run this constructor.
		/// </summary>
		public DataFormRuleRecord()
			: base(DatabaseTableName, DatabasePrimaryKeyName) {
		}
		#endregion

		#region Public Properties

		#region Camel Case Properties
		/// <summary>
		/// The typed properties are kept out of the data contract with IgnoreDataMember; each reads
		/// and writes the keyed field named in its accessors, so the key string must match the one
		/// used in the field lists and queries.
		/// </summary>
		[IgnoreDataMember]
		public Guid? DataFormId { 
			get { return GetGuidValue("dataformid"); }
			set { this["dataformid"] = value; }
		}
		
		[IgnoreDataMember]
		public string Name { 
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}
		
		[IgnoreDataMember]
		public string Description { 
			get { return GetFieldValue<string>("description"); }
			set { this["description"] = value; }
		}
		
		[IgnoreDataMember]
		public string RuleXml { 
			get { return GetFieldValue<string>("rulexml"); }
			set { this["rulexml"] = value; }
		}
		
		[IgnoreDataMember]
		public string RuleScript { 
			get { return GetFieldValue<string>("rulescript"); }
			set { this["rulescript"] = value; }
		}
		
		/// <summary>
		/// Nullable, so an unset flag reads as null rather than false; ShouldSerializePublished
		/// relies on that to leave the value out of XML.
		/// </summary>
		[IgnoreDataMember]
		public bool? Published { 
			get { return GetFieldValue<bool?>("published"); }
			set { this["published"] = value; }
		}
		
		[IgnoreDataMember]
		public Guid? OriginatingProductId { 
			get { return GetGuidValue("originatingproductid"); }
			set { this["originatingproductid"] = value; }
		}
		
		[IgnoreDataMember]
		public Guid? BusinessModuleId { 
			get { return GetGuidValue("businessmoduleid"); }
			set { this["businessmoduleid"] = value; }
		}
		
		[IgnoreDataMember]
		public Guid? BusinessObjectId { 
			get { return GetGuidValue("businessobjectid"); }
			set { this["businessobjectid"] = value; }
		}
		
		[IgnoreDataMember]
		public string RuleVersion { 
			get { return GetFieldValue<string>("ruleversion"); }
			set { this["ruleversion"] = value; }
		}
		
		[IgnoreDataMember]
		public bool? Inactive { 
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}
		#endregion
		#endregion
		
		#region Pascal Case Properties
		/// <summary>
		/// Each change flag forwards its column key to the base HasChanged, so the answer is
		/// whatever the base tracks for that key.
		/// </summary>
		[XmlIgnore]
		public bool DataFormIdHasChanged { get { return HasChanged("dataformid"); } }
				
		[XmlIgnore]
		public bool NameHasChanged { get { return HasChanged("name"); } }
				
		[XmlIgnore]
		public bool DescriptionHasChanged { get { return HasChanged("description"); } }
				
		[XmlIgnore]
		public bool RuleXmlHasChanged { get { return HasChanged("rulexml"); } }
				
		[XmlIgnore]
		public bool RuleScriptHasChanged { get { return HasChanged("rulescript"); } }
				
		[XmlIgnore]
		public bool PublishedHasChanged { get { return HasChanged("published"); } }
				
		[XmlIgnore]
		public bool OriginatingProductIdHasChanged { get { return HasChanged("originatingproductid"); } }
				
		[XmlIgnore]
		public bool BusinessModuleIdHasChanged { get { return HasChanged("businessmoduleid"); } }
				
		[XmlIgnore]
		public bool BusinessObjectIdHasChanged { get { return HasChanged("businessobjectid"); } }
				
		[XmlIgnore]
		public bool RuleVersionHasChanged { get { return HasChanged("ruleversion"); } }
				
		[XmlIgnore]
		public bool InactiveHasChanged { get { return HasChanged("inactive"); } }		
		
		/// <summary>
		/// Guid columns read their old value through GetPreviousGuidValue and the rest through
		/// GetPreviousFieldValue&lt;T&gt;, matching how the current-value getters read the same
		/// keys.
		/// </summary>
		[XmlIgnore]
		public Nullable<Guid> DataFormIdOldValue { get { return GetPreviousGuidValue("dataformid"); } }
				
		[XmlIgnore]
		public string NameOldValue { get { return GetPreviousFieldValue<string>("name"); } }
				
		[XmlIgnore]
		public string DescriptionOldValue { get { return GetPreviousFieldValue<string>("description"); } }
				
		[XmlIgnore]
		public string RuleXmlOldValue { get { return GetPreviousFieldValue<string>("rulexml"); } }
				
		[XmlIgnore]
		public string RuleScriptOldValue { get { return GetPreviousFieldValue<string>("rulescript"); } }
				
		[XmlIgnore]
		public Nullable<bool> PublishedOldValue { get { return GetPreviousFieldValue<bool?>("published"); } }
				
		[XmlIgnore]
		public Nullable<Guid> OriginatingProductIdOldValue { get { return GetPreviousGuidValue("originatingproductid"); } }
				
		[XmlIgnore]
		public Nullable<Guid> BusinessModuleIdOldValue { get { return GetPreviousGuidValue("businessmoduleid"); } }
				
		[XmlIgnore]
		public Nullable<Guid> BusinessObjectIdOldValue { get { return GetPreviousGuidValue("businessobjectid"); } }
				
		[XmlIgnore]
		public string RuleVersionOldValue { get { return GetPreviousFieldValue<string>("ruleversion"); } }
				
		[XmlIgnore]
		public Nullable<bool> InactiveOldValue { get { return GetPreviousFieldValue<bool?>("inactive"); } }		
		#endregion
		
		
		#region XML Serializer Methods
		/// <summary>
		/// XmlSerializer calls ShouldSerialize&lt;Property&gt; by convention; returning HasValue
		/// leaves a null nullable value-type property out of the XML. Only the Guid and bool
		/// properties have such a method here.
		/// </summary>
		public bool ShouldSerializeDataFormId() { return DataFormId.HasValue; }
		
		public bool ShouldSerializePublished() { return Published.HasValue; }
		
		public bool ShouldSerializeOriginatingProductId() { return OriginatingProductId.HasValue; }
		
		public bool ShouldSerializeBusinessModuleId() { return BusinessModuleId.HasValue; }
		
		public bool ShouldSerializeBusinessObjectId() { return BusinessObjectId.HasValue; }
		
		public bool ShouldSerializeInactive() { return Inactive.HasValue; }		
		#endregion
		
		#region Reference Properties
		
		/// <summary>
		/// Gets and sets the display name tied to the businessobjectid reference through the base,
		/// keyed by the same column as the Guid; it is excluded from both XML and data-contract
		/// output.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string BusinessObjectIdName { 
			get	{ return GetReferenceFieldValueName("businessobjectid"); }
			set { SetReferenceFieldValueName("businessobjectid", value); }
		} 
		
		[XmlIgnore]
		[IgnoreDataMember]
		public string DataFormIdName { 
			get	{ return GetReferenceFieldValueName("dataformid"); }
			set { SetReferenceFieldValueName("dataformid", value); }
		} 
		
		[XmlIgnore]
		[IgnoreDataMember]
		public string OriginatingProductIdName { 
			get	{ return GetReferenceFieldValueName("originatingproductid"); }
			set { SetReferenceFieldValueName("originatingproductid", value); }
		} 
		
		[XmlIgnore]
		[IgnoreDataMember]
		public string BusinessModuleIdName { 
			get	{ return GetReferenceFieldValueName("businessmoduleid"); }
			set { SetReferenceFieldValueName("businessmoduleid", value); }
		} 
		#endregion

		#region Has Changed
		
		/// <summary>
		/// Change state of the display name is asked for with HasReferenceFieldValueNameChanged,
		/// apart from the Guid's own HasChanged flag.
		/// </summary>
		[XmlIgnore]
		public bool BusinessObjectIdNameHasChanged { get { return HasReferenceFieldValueNameChanged("businessobjectid"); } }	
		
		[XmlIgnore]
		public bool DataFormIdNameHasChanged { get { return HasReferenceFieldValueNameChanged("dataformid"); } }	
		
		[XmlIgnore]
		public bool OriginatingProductIdNameHasChanged { get { return HasReferenceFieldValueNameChanged("originatingproductid"); } }	
		
		[XmlIgnore]
		public bool BusinessModuleIdNameHasChanged { get { return HasReferenceFieldValueNameChanged("businessmoduleid"); } }	
		#endregion	

		#region Old Values
		
		[XmlIgnore]
		public string BusinessObjectIdNameOldValue { get { return GetPreviousReferenceFieldValueName("businessobjectid"); } }
		
		[XmlIgnore]
		public string DataFormIdNameOldValue { get { return GetPreviousReferenceFieldValueName("dataformid"); } }
		
		[XmlIgnore]
		public string OriginatingProductIdNameOldValue { get { return GetPreviousReferenceFieldValueName("originatingproductid"); } }
		
		[XmlIgnore]
		public string BusinessModuleIdNameOldValue { get { return GetPreviousReferenceFieldValueName("businessmoduleid"); } }
		#endregion

		#region Query Methods
		/// <summary>
		/// The primary key condition is added on every path. With includeFormattedData the audit
		/// columns are added and six left joins fill the *_cwname columns; being left joins, they
		/// keep the row when a reference column is null or matches nothing.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
			DataQuery dq = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			if (includeFormattedData) {
				dq.AddThisTableFields(GetAllFields());
			// Each DataField reads a column from a join alias and names the output, so its alias
			// must equal the one given to the matching relationship below; for example
			// "dataformdataformid" joins dataform on dataformid and its name column comes back as
			// dataformid_cwname.
			dq.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
			dq.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
			dq.Fields.Add(new DataField("name", "dataformdataformid", "dataformid_cwname"));
			dq.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
			dq.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
			dq.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
			dq.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
			// systemuser is joined twice under two aliases, one per audit column, so the creator
			// and modifier names come from separate rows.
			dq.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
			dq.AddThisTableRelationship("dataform", "dataformid", "dataformid", JoinOperator.LeftJoin, "dataformdataformid", false);
			dq.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
			dq.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
			dq.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
			}
			dq.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return dq;
		}

		/// <summary>
		/// Bare query over the short column list: no condition, no inactive filter, no order.
		/// </summary>
		public override DataQuery RetriveMultipleQuery() {
			return new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
		}
		
		/// <summary>
		/// Builds the list query for a request: inactive rows are excluded, formatted data adds the
		/// same six joins as RetriveByIdQuery, and the request can add paging, sorting, search and
		/// a parent filter.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request) {
			DataQuery dq = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			
			// Added before any request option is read, so no request setting brings inactive rules
			// back.
			dq.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			
			if (request.IncludeFormattedData == true) {
				dq.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				dq.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				dq.Fields.Add(new DataField("name", "dataformdataformid", "dataformid_cwname"));
				dq.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				dq.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				dq.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				dq.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
				dq.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				dq.AddThisTableRelationship("dataform", "dataformid", "dataformid", JoinOperator.LeftJoin, "dataformdataformid", false);
				dq.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
				dq.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
				dq.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
			}
			// Sorting
			dq.AddThisTableOrder("name", SortOrder.Ascending);
		
			// Page number and size are copied only when UsePaging is set; otherwise the request's
			// page values are not put on the query.
			if (request.UsePaging) {
				dq.PageNumber = (int)request.PageNumber;
				dq.RecordsPerPage = (int)request.RecordsPerPage;
			}
		
			// Caller sort options replace the default name order entirely, and the primary key is
			// then appended in every case as a final tie-breaker: the default becomes name,
			// dataformruleid, and options of description descending become description descending,
			// dataformruleid.
			if (request.SortOptions != null && request.SortOptions.Count > 0) {
				dq.Orders.Clear();
				dq.Orders.AddRange(request.SortOptions);
			}
			dq.AddThisTableOrder(dq.PrimaryKeyName, SortOrder.Ascending);
		
			if (request.SearchBy.IsNotEmpty()) {
				// The search term goes into an OR sub-filter under the AND root holding one
				// Contains condition on Name, so a row must match it as well as every other
				// condition.
				dq.Filter.AddFilter(LogicalOperator.Or).AddCondition(dq.TableAlias, "Name", ConditionOperatorType.Contains, request.SearchBy);
			}

			// A named parent field is used only together with a ParentId; a field name without an
			// id adds no condition, and an id without a field name filters on DataFormId.
			if (request.ParentIdFieldName.IsNotEmpty()) {
				if (request.ParentId.HasValue) {
					// This is a guard against SQL injection; the other values are wrapped as SQL parameters so this wasn't needed
					ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
					dq.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
				}
			}
			else if (request.ParentId.HasValue) {
				dq.AddThisTableCondition("DataFormId", ConditionOperatorType.Equal, request.ParentId.Value);
			}
		
			return dq;
		}
		#endregion
		
		#region Validation
		/// <summary>
		/// Limits are Name 200, Description 500 and RuleVersion 25 characters; a Name of 201
		/// characters throws from ThrowIfMaxLengthExceed.
		/// </summary>
		private void ValidateMaxLength() {
			ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 200);
			ParameterHandler.ThrowIfMaxLengthExceed(Description, "Description", "Validation", 500);
			ParameterHandler.ThrowIfMaxLengthExceed(RuleVersion, "RuleVersion", "Validation", 25);
		}

		/// <summary>
		/// Restores the table and key names the constructor would set, since deserialization
		/// bypasses the constructor and this runs before members are filled in.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c) {
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}

		/// <summary>
		/// Base checks run first and then the same field checks as for update, so create and update
		/// enforce one rule set.
		/// </summary>
		internal override void ValidateForCreate() {
			base.ValidateForCreate();
			ValidateFields();
		}

		internal override void ValidateForUpdate() {
			base.ValidateForUpdate();
			ValidateFields();
		}
		/// <summary>
		/// DataFormId must be a non-empty Guid and Name must not be empty before the lengths are
		/// checked; no other column is required here.
		/// </summary>
		private void ValidateFields() {
			ParameterHandler.ThrowIfGuidEmpty(DataFormId, "DataFormId", "Validation");
			ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
			ValidateMaxLength();
		}
		#endregion
	}
}
