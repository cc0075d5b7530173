/*
 * Maps one row of the navigation sub-group table onto the BusinessData base: typed properties read
 * and write named columns through base getters and the indexer, and parallel properties expose
 * change flags, previous values and the display names of referenced rows. The retrieve methods
 * build DataQuery objects for three cases: a single-row fetch by primary key, a bare multi-row
 * query, and a request-driven list query that hides inactive rows, can join referenced tables for
 * display names, and pages, sorts, searches and filters by parent. The validation overrides run
 * the base checks first, then enforce required fields, a positive display order and text length
 * limits. The parent group link is refused on update. A deserialization hook restores the table
 * and key names that the constructor would otherwise have set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using Newtonsoft.Json;

using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Extensions;
using Ch = LorvoVia.Foundation;

namespace TorroVo.Sdk.SystemEntities {	
	/// <summary>
	/// NavigationSubGroupRecord that represents record in 'navigationsubgroup' table/view.
	/// </summary>
	[Serializable]
    [DataContract]
    public class NavigationSubGroupRecord : BusinessData {
		/// <summary>
		/// Table and key names are passed to the base constructor, restored in OnDeserializing and
		/// used by every query builder below.
		/// </summary>
		public const string DatabaseTableName = "navigationsubgroup";
		public const string DatabasePrimaryKeyName = "navigationsubgroupid";
		

		/// <summary>
		/// Column list for plain retrieval, with the primary key first. It leaves out the
		/// createdby, createdon, modifiedby and modifiedon audit columns, which only GetAllFields
		/// lists.
		/// </summary>
		private string[] GetFields() {
			return new string[]
			{
					 DatabasePrimaryKeyName
					,"businessmoduleid"
					,"canbecustomized"
					,"displayorder"
					,"imagename"
					,"inactive"
					,"labelid"
					,"navigationgroupid"
					,"orderbytext"
					,"originatingproductid"
					,"privilegeid"
					,"systemcreated"
					,"uniquename"
					,"visible"
			};
		}

		/// <summary>
		/// Full column set, audit columns included. The list query always uses it, and the by-id
		/// query adds it when formatted data is requested. The primary key is spelled literally
		/// here, so it must stay in step with DatabasePrimaryKeyName.
		/// </summary>
		private string[] GetAllFields() {
			return new string[]
			{
					 "businessmoduleid"
					,"canbecustomized"
					,"createdby"
					,"createdon"
					,"displayorder"
					,"imagename"
					,"inactive"
					,"labelid"
					,"modifiedby"
					,"modifiedon"
					,"navigationgroupid"
					,"navigationsubgroupid"
					,"orderbytext"
					,"originatingproductid"
					,"privilegeid"
					,"systemcreated"
					,"uniquename"
					,"visible"
			};
		}


		/// <summary>
		/// Constructor.
		/// </summary>
        public NavigationSubGroupRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) {
        }

		#region Field Properties
		/// <summary>
		/// Each getter reads its column by lower-case name (Guid columns through GetGuidValue), and
		/// each setter stores the value through the base indexer under the same name. The literal
		/// must match the column lists above, or the value will not line up with what the queries
		/// load.
		/// </summary>
		[IgnoreDataMember]
		public Guid? NavigationGroupId {
			get { return GetGuidValue("navigationgroupid"); }
			set { this["navigationgroupid"] = value; }
		}
		[IgnoreDataMember]
		public string UniqueName {
			get { return GetFieldValue<string>("uniquename"); }
			set { this["uniquename"] = value; }
		}
		[IgnoreDataMember]
		public Guid? LabelId {
			get { return GetGuidValue("labelid"); }
			set { this["labelid"] = value; }
		}
		/// <summary>
		/// Nullable, but both ValidateForCreate and ValidateForUpdate pass it to
		/// ThrowIfNotPositive.
		/// </summary>
		[IgnoreDataMember]
		public int? DisplayOrder {
			get { return GetFieldValue<int?>("displayorder"); }
			set { this["displayorder"] = value; }
		}
		[IgnoreDataMember]
		public bool? Visible {
			get { return GetFieldValue<bool?>("visible"); }
			set { this["visible"] = value; }
		}
		[IgnoreDataMember]
		public string ImageName {
			get { return GetFieldValue<string>("imagename"); }
			set { this["imagename"] = value; }
		}
		[IgnoreDataMember]
		public bool? SystemCreated {
			get { return GetFieldValue<bool?>("systemcreated"); }
			set { this["systemcreated"] = value; }
		}
		[IgnoreDataMember]
		public bool? CanBeCustomized {
			get { return GetFieldValue<bool?>("canbecustomized"); }
			set { this["canbecustomized"] = value; }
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
		public Guid? PrivilegeId {
			get { return GetGuidValue("privilegeid"); }
			set { this["privilegeid"] = value; }
		}
		[IgnoreDataMember]
		public bool? OrderByText {
			get { return GetFieldValue<bool?>("orderbytext"); }
			set { this["orderbytext"] = value; }
		}
		[IgnoreDataMember]
		public bool? Inactive {
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}
		#endregion

		#region ChangeTracking Property Bag

		/// <summary>
		/// Per-column change flags come from the base HasChanged for the same column name.
		/// XmlIgnore keeps them out of XML output.
		/// </summary>
		[XmlIgnore]
		public bool NavigationGroupIdHasChanged {
			get { return HasChanged("navigationgroupid"); }
		}
		[XmlIgnore]
		public bool UniqueNameHasChanged {
			get { return HasChanged("uniquename"); }
		}
		[XmlIgnore]
		public bool LabelIdHasChanged {
			get { return HasChanged("labelid"); }
		}
		[XmlIgnore]
		public bool DisplayOrderHasChanged {
			get { return HasChanged("displayorder"); }
		}
		[XmlIgnore]
		public bool VisibleHasChanged {
			get { return HasChanged("visible"); }
		}
		[XmlIgnore]
		public bool ImageNameHasChanged {
			get { return HasChanged("imagename"); }
		}
		[XmlIgnore]
		public bool SystemCreatedHasChanged {
			get { return HasChanged("systemcreated"); }
		}
		[XmlIgnore]
		public bool CanBeCustomizedHasChanged {
			get { return HasChanged("canbecustomized"); }
		}
		[XmlIgnore]
		public bool OriginatingProductIdHasChanged {
			get { return HasChanged("originatingproductid"); }
		}
		[XmlIgnore]
		public bool BusinessModuleIdHasChanged {
			get { return HasChanged("businessmoduleid"); }
		}
		[XmlIgnore]
		public bool PrivilegeIdHasChanged {
			get { return HasChanged("privilegeid"); }
		}
		[XmlIgnore]
		public bool OrderByTextHasChanged {
			get { return HasChanged("orderbytext"); }
		}
		[XmlIgnore]
		public bool InactiveHasChanged {
			get { return HasChanged("inactive"); }
		}
		#endregion

		#region PreviousValues
		/// <summary>
		/// Values held before the current edit, read from the base by column name. Guid columns
		/// again use the Guid-specific accessor.
		/// </summary>
		[XmlIgnore]
		public Guid? NavigationGroupIdOldValue {
			get { return GetPreviousGuidValue("navigationgroupid"); }
		}
		[XmlIgnore]
		public string UniqueNameOldValue {
			get { return GetPreviousFieldValue<string>("uniquename"); }
		}
		[XmlIgnore]
		public Guid? LabelIdOldValue {
			get { return GetPreviousGuidValue("labelid"); }
		}
		[XmlIgnore]
		public int? DisplayOrderOldValue {
			get { return GetPreviousFieldValue<int?>("displayorder"); }
		}
		[XmlIgnore]
		public bool? VisibleOldValue {
			get { return GetPreviousFieldValue<bool?>("visible"); }
		}
		[XmlIgnore]
		public string ImageNameOldValue {
			get { return GetPreviousFieldValue<string>("imagename"); }
		}
		[XmlIgnore]
		public bool? SystemCreatedOldValue {
			get { return GetPreviousFieldValue<bool?>("systemcreated"); }
		}
		[XmlIgnore]
		public bool? CanBeCustomizedOldValue {
			get { return GetPreviousFieldValue<bool?>("canbecustomized"); }
		}
		[XmlIgnore]
		public Guid? OriginatingProductIdOldValue {
			get { return GetPreviousGuidValue("originatingproductid"); }
		}
		[XmlIgnore]
		public Guid? BusinessModuleIdOldValue {
			get { return GetPreviousGuidValue("businessmoduleid"); }
		}
		[XmlIgnore]
		public Guid? PrivilegeIdOldValue {
			get { return GetPreviousGuidValue("privilegeid"); }
		}
		[XmlIgnore]
		public bool? OrderByTextOldValue {
			get { return GetPreviousFieldValue<bool?>("orderbytext"); }
		}
		[XmlIgnore]
		public bool? InactiveOldValue {
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}
		#endregion

		#region ShouldSerializeProperties
/// <summary>
/// These methods follow the ShouldSerializeX naming convention that XmlSerializer and Json.NET look
/// for, tying the property's output to HasValue. Only the nullable value-type properties have one.
/// UniqueName and ImageName have none.
/// </summary>
public bool ShouldSerializeNavigationGroupId() { return NavigationGroupId.HasValue; }
		public bool ShouldSerializeLabelId() { return LabelId.HasValue; }
		public bool ShouldSerializeDisplayOrder() { return DisplayOrder.HasValue; }
		public bool ShouldSerializeVisible() { return Visible.HasValue; }
		public bool ShouldSerializeSystemCreated() { return SystemCreated.HasValue; }
		public bool ShouldSerializeCanBeCustomized() { return CanBeCustomized.HasValue; }
		public bool ShouldSerializeOriginatingProductId() { return OriginatingProductId.HasValue; }
		public bool ShouldSerializeBusinessModuleId() { return BusinessModuleId.HasValue; }
		public bool ShouldSerializePrivilegeId() { return PrivilegeId.HasValue; }
		public bool ShouldSerializeOrderByText() { return OrderByText.HasValue; }
		public bool ShouldSerializeInactive() { return Inactive.HasValue; }
		#endregion

	
		#region ReferenceFields
		/// <summary>
		/// Display text of the row each reference column points to, kept by the base per column. It
		/// is never serialized, and ValidateForCreate accepts LabelIdName in place of a missing
		/// LabelId.
		/// </summary>
		[XmlIgnore, IgnoreDataMember]
		public string BusinessModuleIdName {
			get { return GetReferenceFieldValueName("businessmoduleid"); }
			set { SetReferenceFieldValueName("businessmoduleid", value); }
		}
		[XmlIgnore, IgnoreDataMember]
		public string OriginatingProductIdName {
			get { return GetReferenceFieldValueName("originatingproductid"); }
			set { SetReferenceFieldValueName("originatingproductid", value); }
		}
		[XmlIgnore, IgnoreDataMember]
		public string LabelIdName {
			get { return GetReferenceFieldValueName("labelid"); }
			set { SetReferenceFieldValueName("labelid", value); }
		}
		[XmlIgnore, IgnoreDataMember]
		public string PrivilegeIdName {
			get { return GetReferenceFieldValueName("privilegeid"); }
			set { SetReferenceFieldValueName("privilegeid", value); }
		}
		[XmlIgnore, IgnoreDataMember]
		public string NavigationGroupIdName {
			get { return GetReferenceFieldValueName("navigationgroupid"); }
			set { SetReferenceFieldValueName("navigationgroupid", value); }
		}
		#endregion

		#region Reference FieldName Change Tracking
		/// <summary>
		/// Change flags for those display names, keyed by the same reference column.
		/// </summary>
		[XmlIgnore]
		public bool BusinessModuleIdNameHasChanged {
			get { return HasReferenceFieldValueNameChanged("businessmoduleid"); }
		}
		[XmlIgnore]
		public bool OriginatingProductIdNameHasChanged {
			get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
		}
		[XmlIgnore]
		public bool LabelIdNameHasChanged {
			get { return HasReferenceFieldValueNameChanged("labelid"); }
		}
		[XmlIgnore]
		public bool PrivilegeIdNameHasChanged {
			get { return HasReferenceFieldValueNameChanged("privilegeid"); }
		}
		[XmlIgnore]
		public bool NavigationGroupIdNameHasChanged {
			get { return HasReferenceFieldValueNameChanged("navigationgroupid"); }
		}
		#endregion

		#region Reference FieldName PreviousValues
		/// <summary>
		/// Display names held before the current edit, keyed by reference column.
		/// </summary>
		[XmlIgnore]
		public string BusinessModuleIdNameOldValue {
			get { return GetPreviousReferenceFieldValueName("businessmoduleid"); }
		}
		[XmlIgnore]
		public string OriginatingProductIdNameOldValue {
			get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
		}
		[XmlIgnore]
		public string LabelIdNameOldValue {
			get { return GetPreviousReferenceFieldValueName("labelid"); }
		}
		[XmlIgnore]
		public string PrivilegeIdNameOldValue {
			get { return GetPreviousReferenceFieldValueName("privilegeid"); }
		}
		[XmlIgnore]
		public string NavigationGroupIdNameOldValue {
			get { return GetPreviousReferenceFieldValueName("navigationgroupid"); }
		}
		#endregion

		#region RetriveQueries
		/// <summary>
		/// Starts from GetFields with an AND filter, so later conditions narrow the result. The
		/// formatted branch adds the audit columns and joins each referenced table.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
			DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

			if (includeFormattedData) {
			  // For each reference, the DataField's second argument is the join alias given in the
			  // matching AddThisTableRelationship. For example, labelid joins localizedstring as
			  // localizedstringlabelid, and its simpletext comes back as labelid_cwname. Left
			  // joins keep the sub-group row when a reference is null.
			  query.AddThisTableFields(GetAllFields());
			  query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
			  query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
			  query.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
			  query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
			  query.Fields.Add(new DataField("uniquename", "navigationgroupnavigationgroupid", "navigationgroupid_cwname"));
			  query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
			  query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
			  query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
			  query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
			  query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid", false);
			  query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid", false);
			  query.AddThisTableRelationship("navigationgroup", "navigationgroupid", "navigationgroupid", JoinOperator.LeftJoin, "navigationgroupnavigationgroupid", false);
			  // systemuser is joined twice under distinct aliases so createdby and modifiedby each
			  // resolve to their own fullname.
			  query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
			  query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
			}
			// Added whether or not formatted data was requested, so the query matches at most the
			// one row with this key.
			query.AddThisTableCondition(DatabasePrimaryKeyName, Ch.Enums.ConditionOperatorType.Equal, id);

			return query;
		}

		/// <summary>
		/// Bare query with only the GetFields columns and an empty AND filter: no condition, order
		/// or paging.
		/// </summary>
		public override DataQuery RetriveMultipleQuery() {
			return new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
		}

		/// <summary>
		/// Builds the list query in a fixed order. It filters out inactive rows, optionally adds
		/// display-name joins, sets the default sort, applies paging, replaces the sort with the
		/// caller's, appends the key as a final order, and then adds search and parent conditions.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request) {
			DataQuery query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            // Added unconditionally, so this request path never returns inactive rows.
            query.AddThisTableCondition("inactive", Ch.Enums.ConditionOperatorType.Equal, false);
			// A null IncludeFormattedData counts as false. Unlike the by-id query, GetAllFields is
			// already in the column list here, so only the joined name fields are added.
			if (request.IncludeFormattedData.GetValueOrDefault()) {
				query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
				query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
				query.Fields.Add(new DataField("uniquename", "navigationgroupnavigationgroupid", "navigationgroupid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid", false);
				query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid", false);
				query.AddThisTableRelationship("navigationgroup", "navigationgroupid", "navigationgroupid", JoinOperator.LeftJoin, "navigationgroupnavigationgroupid", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
			}
			// Default ordering by displayorder, which the caller's sort options can discard below.
			query.AddThisTableOrder("displayorder", Ch.Enums.SortOrder.Ascending);

			// Page number and size are copied only when UsePaging is set. Otherwise the query
			// carries no paging values from the request.
			if (request.UsePaging) {
				query.PageNumber = (int)request.PageNumber;
				query.RecordsPerPage = (int)request.RecordsPerPage;
			}
			// Any non-empty SortOptions list clears the displayorder default entirely rather than
			// adding to it.
			if (request.SortOptions != null && request.SortOptions.Count > 0) {
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

			// Runs after either sort source, so the primary key is always the last order. Rows
			// that tie on every earlier key still come back in a fixed sequence, which keeps pages
			// consistent.
			query.AddThisTableOrder(query.PrimaryKeyName, Ch.Enums.SortOrder.Ascending);

			if (request.SearchBy.IsNotEmpty()) {
				// The search term becomes a nested OR group holding one Contains condition on
				// UniqueName. Because that group sits inside the AND filter, it narrows the
				// inactive and parent filters rather than widening them.
				query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "UniqueName", Ch.Enums.ConditionOperatorType.Contains, request.SearchBy);
			}
			// A caller-supplied parent column is checked with ThrowIfInvalidDatabaseObjectName
			// before it is used as a column name. A field name with no ParentId adds no condition.
			if (request.ParentIdFieldName.IsNotEmpty()) {
				if (request.ParentId.HasValue) {
					Ch.Exceptions.ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
					query.AddThisTableCondition(request.ParentIdFieldName, Ch.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
				}
			} else {
				// With no field name given, ParentId filters on the NavigationGroupId column.
				if (request.ParentId.HasValue) {
				  query.AddThisTableCondition("NavigationGroupId", Ch.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
				}
			}
			return query;
		}
		#endregion

		#region Validations
		/// <summary>
		/// UniqueName is limited to 100 characters and ImageName to 500. Both create and update run
		/// this check after their other rules.
		/// </summary>
		private void ValidateMaxLength() {
			Ch.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.UniqueName, "UniqueName", "Validation", 100);
			Ch.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.ImageName, "ImageName", "Validation", 500);
		}

		/// <summary>
		/// The serializer that honours OnDeserializing does not run the constructor, so the base
		/// table and key names are set here before member data is read.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c) {
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}

		/// <summary>
		/// navigationgroupid is matched case-insensitively and always refused, so an update cannot
		/// move a sub-group to another group. Every other column is left to the base rule.
		/// </summary>
		internal override bool IsValidForUpdate(string field) {
			if (new string[]{ "navigationgroupid"}.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase))) {
				return false;
			}
			return base.IsValidForUpdate(field);
		}

		/// <summary>
		/// Base rules run first. The checks then require a non-empty NavigationGroupId and a
		/// UniqueName that is non-empty and passes the alphanumeric-underscore check, and pass
		/// DisplayOrder to ThrowIfNotPositive.
		/// </summary>
		internal override void ValidateForCreate() {
			base.ValidateForCreate();
			Ch.Exceptions.ParameterHandler.ThrowIfGuidEmpty(this.NavigationGroupId, "NavigationGroupId", "Validation");
			Ch.Exceptions.ParameterHandler.ThrowIfEmpty(this.UniqueName, "UniqueName", "Validation");

            Ch.Exceptions.ParameterHandler.ThrowIfNotAlphaNumericUnderScore(this.UniqueName, "UniqueName", "Validation");

            Ch.Exceptions.ParameterHandler.ThrowIfNotPositive(this.DisplayOrder, "DisplayOrder", "Validation");
            // A label can be given either by id or by display name. Only when LabelId is null must
            // LabelIdName be non-empty.
            if (!this.LabelId.HasValue) {				
				Ch.Exceptions.ParameterHandler.ThrowIfEmpty(this.LabelIdName, "Label", "Validation");
			}
			ValidateMaxLength();
		}

		/// <summary>
		/// Update skips the required-field checks of create, since the parent group cannot change
		/// and other columns may be left as they are. DisplayOrder still goes through
		/// ThrowIfNotPositive, and the length limits still apply.
		/// </summary>
		internal override void ValidateForUpdate() {
			base.ValidateForUpdate();
            Ch.Exceptions.ParameterHandler.ThrowIfNotPositive(this.DisplayOrder, "DisplayOrder", "Validation");
            ValidateMaxLength();
		}
		#endregion
	}
}
