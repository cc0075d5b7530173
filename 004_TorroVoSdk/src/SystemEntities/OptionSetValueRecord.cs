/*
 * Maps one row of the optionsetvalue table onto a record whose typed properties read and write
 * column values through the base class's name-keyed storage. Each value column has a typed
 * property, a HasChanged flag and an OldValue reader, and each reference column also has a
 * display-name trio. Three query builders produce DataQuery objects: fetch by id, a bare listing,
 * and a filtered, sorted and paged listing driven by a RetrieveMultipleRequest. Asking for
 * formatted data adds left joins that bring back display names for the reference columns. Create
 * and update validation check Text and Code, and creation also checks OptionSetId.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk;
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Interface;
    using TorroVo.Sdk.Query;
    using TorroVo.Sdk.ServiceRequest;
    using LorvoVia.Foundation.Enums;
    using LorvoVia.Foundation.Exceptions;
    using LorvoVia.Foundation.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

		
		/// <summary>
		/// Every typed property here wraps the base class accessors keyed by a lower-case column
		/// name. Renaming a column therefore means changing the same string in its property, its
		/// HasChanged and OldValue companions, the Name trio where there is one, and the field
		/// lists.
		/// </summary>
		[Serializable]
		[System.Runtime.Serialization.DataContract]
		public class OptionSetValueRecord : BusinessData
		{
				/// <summary>
				/// Passed to the base constructor and used by every query builder as the table
				/// name, together with the key column below; OnDeserializing assigns the same pair
				/// again.
				/// </summary>
				public const string DatabaseTableName = "optionsetvalue";

				public const string DatabasePrimaryKeyName = "optionsetvalueid";

		#region Private Methods
		
		/// <summary>
		/// These are the columns read by the by-id and bare listing queries: the editable columns
		/// plus the key, without the createdby, createdon, modifiedby and modifiedon audit columns.
		/// A new array is built on each call.
		/// </summary>
		private string[] GetFields()
		{
			string[] fields = { 
				"optionsetvalueid", 
				"availablefornewrecords", 
				"businessmoduleid", 
				"canbecustomized", 
				"code", 
				"displayorder", 
				"enddate", 
				"inactive", 
				"localizedtextid", 
				"numericcode", 
				"optionsetid", 
				"originatingproductid", 
				"startdate", 
				"text", 
				"weightage"
};
			return fields;
		}

		/// <summary>
		/// This is the wider set: every GetFields column plus the four audit columns, in
		/// alphabetical order. The request-driven list query always starts from it, and the by-id
		/// query adds it only when formatted data is requested.
		/// </summary>
		private string[] GetAllFields()
		{
			string[] fields = { 
				"availablefornewrecords", 
				"businessmoduleid", 
				"canbecustomized", 
				"code", 
				"createdby", 
				"createdon", 
				"displayorder", 
				"enddate", 
				"inactive", 
				"localizedtextid", 
				"modifiedby", 
				"modifiedon", 
				"numericcode", 
				"optionsetid", 
				"optionsetvalueid", 
				"originatingproductid", 
				"startdate", 
				"text", 
				"weightage"
};
			return fields;
		}
		
		#endregion
		

		#region Constructor
	
		/// <summary>
		/// Hands the table and key names to the base class. Deserialization does not run this
		/// constructor, which is why OnDeserializing repeats the assignment.
		/// </summary>
		public OptionSetValueRecord ()
			:base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Guid references go through GetGuidValue, and other columns go through GetFieldValue with
		/// a nullable type. Setters store the given value, null included, under the same column
		/// name the getter reads.
		/// </summary>
		[IgnoreDataMember]
		public Guid? OptionSetId
		{
			get {
				return base.GetGuidValue("optionsetid");
			}
			set {
				base["optionsetid"] = value;
			}
		}
		
		[IgnoreDataMember]
		public int? DisplayOrder
		{
			get {
				return base.GetFieldValue<Nullable<int>>("displayorder");
			}
			set {
				base["displayorder"] = value;
			}
		}
		
		[IgnoreDataMember]
		public string Text
		{
			get {
				return base.GetFieldValue<string>("text");
			}
			set {
				base["text"] = value;
			}
		}
		
		[IgnoreDataMember]
		public string Code
		{
			get {
				return base.GetFieldValue<string>("code");
			}
			set {
				base["code"] = value;
			}
		}
		
		[IgnoreDataMember]
		public decimal? Weightage
		{
			get {
				return base.GetFieldValue<Nullable<decimal>>("weightage");
			}
			set {
				base["weightage"] = value;
			}
		}
		
		[IgnoreDataMember]
		public bool? AvailableForNewRecords
		{
			get {
				return base.GetFieldValue<Nullable<bool>>("availablefornewrecords");
			}
			set {
				base["availablefornewrecords"] = value;
			}
		}
		
		[IgnoreDataMember]
		public int? NumericCode
		{
			get {
				return base.GetFieldValue<Nullable<int>>("numericcode");
			}
			set {
				base["numericcode"] = value;
			}
		}
		
		[IgnoreDataMember]
		public bool? CanBeCustomized
		{
			get {
				return base.GetFieldValue<Nullable<bool>>("canbecustomized");
			}
			set {
				base["canbecustomized"] = value;
			}
		}
		
		[IgnoreDataMember]
		public Guid? OriginatingProductId
		{
			get {
				return base.GetGuidValue("originatingproductid");
			}
			set {
				base["originatingproductid"] = value;
			}
		}
		
		[IgnoreDataMember]
		public Guid? BusinessModuleId
		{
			get {
				return base.GetGuidValue("businessmoduleid");
			}
			set {
				base["businessmoduleid"] = value;
			}
		}
		
		[IgnoreDataMember]
		public DateTime? StartDate
		{
			get {
				return base.GetFieldValue<Nullable<System.DateTime>>("startdate");
			}
			set {
				base["startdate"] = value;
			}
		}
		
		[IgnoreDataMember]
		public DateTime? EndDate
		{
			get {
				return base.GetFieldValue<Nullable<System.DateTime>>("enddate");
			}
			set {
				base["enddate"] = value;
			}
		}
		
		[IgnoreDataMember]
		public Guid? LocalizedTextId
		{
			get {
				return base.GetGuidValue("localizedtextid");
			}
			set {
				base["localizedtextid"] = value;
			}
		}
		
		[IgnoreDataMember]
		public bool? Inactive
		{
			get {
				return base.GetFieldValue<Nullable<bool>>("inactive");
			}
			set {
				base["inactive"] = value;
			}
		}

		/// <summary>
		/// Each HasChanged flag asks the base class about one column. XmlIgnore keeps these change
		/// flags out of XML output.
		/// </summary>
		[XmlIgnore]
		public bool OptionSetIdHasChanged
		{
			get { return this.HasChanged("optionsetid"); }
		}
		
		[XmlIgnore]
		public bool DisplayOrderHasChanged
		{
			get { return this.HasChanged("displayorder"); }
		}
		
		[XmlIgnore]
		public bool TextHasChanged
		{
			get { return this.HasChanged("text"); }
		}
		
		[XmlIgnore]
		public bool CodeHasChanged
		{
			get { return this.HasChanged("code"); }
		}
		
		[XmlIgnore]
		public bool WeightageHasChanged
		{
			get { return this.HasChanged("weightage"); }
		}
		
		[XmlIgnore]
		public bool AvailableForNewRecordsHasChanged
		{
			get { return this.HasChanged("availablefornewrecords"); }
		}
		
		[XmlIgnore]
		public bool NumericCodeHasChanged
		{
			get { return this.HasChanged("numericcode"); }
		}
		
		[XmlIgnore]
		public bool CanBeCustomizedHasChanged
		{
			get { return this.HasChanged("canbecustomized"); }
		}
		
		[XmlIgnore]
		public bool OriginatingProductIdHasChanged
		{
			get { return this.HasChanged("originatingproductid"); }
		}
		
		[XmlIgnore]
		public bool BusinessModuleIdHasChanged
		{
			get { return this.HasChanged("businessmoduleid"); }
		}
		
		[XmlIgnore]
		public bool StartDateHasChanged
		{
			get { return this.HasChanged("startdate"); }
		}
		
		[XmlIgnore]
		public bool EndDateHasChanged
		{
			get { return this.HasChanged("enddate"); }
		}
		
		[XmlIgnore]
		public bool LocalizedTextIdHasChanged
		{
			get { return this.HasChanged("localizedtextid"); }
		}
		
		[XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return this.HasChanged("inactive"); }
		}
		
		/// <summary>
		/// Each OldValue property returns the base class's previous value for the column with the
		/// same nullable type as its live property. These are read-only and excluded from XML.
		/// </summary>
		[XmlIgnore]
		public Guid? OptionSetIdOldValue
		{
			get {
				return base.GetPreviousGuidValue("optionsetid");
			}
		}
		
		[XmlIgnore]
		public int? DisplayOrderOldValue
		{
			get {
				return base.GetPreviousFieldValue<Nullable<int>>("displayorder");
			}
		}
		
		[XmlIgnore]
		public string TextOldValue
		{
			get {
				return base.GetPreviousFieldValue<string>("text");
			}
		}
		
		[XmlIgnore]
		public string CodeOldValue
		{
			get {
				return base.GetPreviousFieldValue<string>("code");
			}
		}
		
		[XmlIgnore]
		public decimal? WeightageOldValue
		{
			get {
				return base.GetPreviousFieldValue<Nullable<decimal>>("weightage");
			}
		}
		
		[XmlIgnore]
		public bool? AvailableForNewRecordsOldValue
		{
			get {
				return base.GetPreviousFieldValue<Nullable<bool>>("availablefornewrecords");
			}
		}
		
		[XmlIgnore]
		public int? NumericCodeOldValue
		{
			get {
				return base.GetPreviousFieldValue<Nullable<int>>("numericcode");
			}
		}
		
		[XmlIgnore]
		public bool? CanBeCustomizedOldValue
		{
			get {
				return base.GetPreviousFieldValue<Nullable<bool>>("canbecustomized");
			}
		}
		
		[XmlIgnore]
		public Guid? OriginatingProductIdOldValue
		{
			get {
				return base.GetPreviousGuidValue("originatingproductid");
			}
		}
		
		[XmlIgnore]
		public Guid? BusinessModuleIdOldValue
		{
			get {
				return base.GetPreviousGuidValue("businessmoduleid");
			}
		}
		
		[XmlIgnore]
		public DateTime? StartDateOldValue
		{
			get {
				return base.GetPreviousFieldValue<Nullable<System.DateTime>>("startdate");
			}
		}
		
		[XmlIgnore]
		public DateTime? EndDateOldValue
		{
			get {
				return base.GetPreviousFieldValue<Nullable<System.DateTime>>("enddate");
			}
		}
		
		[XmlIgnore]
		public Guid? LocalizedTextIdOldValue
		{
			get {
				return base.GetPreviousGuidValue("localizedtextid");
			}
		}
		
		[XmlIgnore]
		public bool? InactiveOldValue
		{
			get {
				return base.GetPreviousFieldValue<Nullable<bool>>("inactive");
			}
		}

		/// <summary>
		/// XmlSerializer and Json.NET skip property X when a public ShouldSerializeX method returns
		/// false, so a null nullable value is left out of the output. Text and Code have no such
		/// method, so they follow the serializer's default handling.
		/// </summary>
		public bool ShouldSerializeOptionSetId ()
		{
			return OptionSetId.HasValue;
		}
		
		public bool ShouldSerializeDisplayOrder ()
		{
			return DisplayOrder.HasValue;
		}
		
		public bool ShouldSerializeWeightage ()
		{
			return Weightage.HasValue;
		}
		
		public bool ShouldSerializeAvailableForNewRecords ()
		{
			return AvailableForNewRecords.HasValue;
		}
		
		public bool ShouldSerializeNumericCode ()
		{
			return NumericCode.HasValue;
		}
		
		public bool ShouldSerializeCanBeCustomized ()
		{
			return CanBeCustomized.HasValue;
		}
		
		public bool ShouldSerializeOriginatingProductId ()
		{
			return OriginatingProductId.HasValue;
		}
		
		public bool ShouldSerializeBusinessModuleId ()
		{
			return BusinessModuleId.HasValue;
		}
		
		public bool ShouldSerializeStartDate ()
		{
			return StartDate.HasValue;
		}
		
		public bool ShouldSerializeEndDate ()
		{
			return EndDate.HasValue;
		}
		
		public bool ShouldSerializeLocalizedTextId ()
		{
			return LocalizedTextId.HasValue;
		}
		
		public bool ShouldSerializeInactive ()
		{
			return Inactive.HasValue;
		}

		/// <summary>
		/// The Name properties keep a display name beside each of the four reference columns
		/// through the base class. Both attributes keep them out of XML and data contract output.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string BusinessModuleIdName
		{
			get {
				return base.GetReferenceFieldValueName("businessmoduleid");
			}
			set {
				base.SetReferenceFieldValueName("businessmoduleid", value);
			}
		}
		
		[XmlIgnore]
		[IgnoreDataMember]
		public string OptionSetIdName
		{
			get {
				return base.GetReferenceFieldValueName("optionsetid");
			}
			set {
				base.SetReferenceFieldValueName("optionsetid", value);
			}
		}
		
		[XmlIgnore]
		[IgnoreDataMember]
		public string OriginatingProductIdName
		{
			get {
				return base.GetReferenceFieldValueName("originatingproductid");
			}
			set {
				base.SetReferenceFieldValueName("originatingproductid", value);
			}
		}
		
		[XmlIgnore]
		[IgnoreDataMember]
		public string LocalizedTextIdName
		{
			get {
				return base.GetReferenceFieldValueName("localizedtextid");
			}
			set {
				base.SetReferenceFieldValueName("localizedtextid", value);
			}
		}
		
		/// <summary>
		/// This reports whether the stored display name changed, tracked apart from the reference
		/// column's own HasChanged.
		/// </summary>
		[XmlIgnore]
		public bool BusinessModuleIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("businessmoduleid"); }
		}
		
		[XmlIgnore]
		public bool OptionSetIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("optionsetid"); }
		}
		
		[XmlIgnore]
		public bool OriginatingProductIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
		}
		
		[XmlIgnore]
		public bool LocalizedTextIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("localizedtextid"); }
		}
		
		/// <summary>
		/// These return the previous display names of the reference columns as kept by the base
		/// class.
		/// </summary>
		[XmlIgnore]
		public string BusinessModuleIdNameOldValue
		{
			get {
				return base.GetPreviousReferenceFieldValueName("businessmoduleid");
			}
		}
		
		[XmlIgnore]
		public string OptionSetIdNameOldValue
		{
			get {
				return base.GetPreviousReferenceFieldValueName("optionsetid");
			}
		}
		
		[XmlIgnore]
		public string OriginatingProductIdNameOldValue
		{
			get {
				return base.GetPreviousReferenceFieldValueName("originatingproductid");
			}
		}
		
		[XmlIgnore]
		public string LocalizedTextIdNameOldValue
		{
			get {
				return base.GetPreviousReferenceFieldValueName("localizedtextid");
			}
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Builds the single-record query from the GetFields columns, filtered by key equal to id.
		/// With includeFormattedData it also adds the audit columns and a display name for each of
		/// the six references.
		/// </summary>
		public override DataQuery RetriveByIdQuery(System.Guid id, Boolean includeFormattedData) 
		{
			#region Fields

			var query = new DataQuery(DatabaseTableName, this.GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			#endregion


			#region Formatted values
			
			// Each DataField reads a name column from a joined alias and returns it as
			// <column>_cwname; for example, the option set's name comes back as
			// optionsetid_cwname. Each field uses the same alias as its AddThisTableRelationship
			// call below.
			if (includeFormattedData)
			{
				// Adds the audit columns, which GetFields lacks, next to the columns the query
				// already holds.
				query.AddThisTableFields(this.GetAllFields());
				query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "optionsetoptionsetid", "optionsetid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringlocalizedtextid", "localizedtextid_cwname"));
				// Left joins keep the option value row even when a reference column is null or has
				// no match, in which case that display name has no value. systemuser is joined
				// twice under separate aliases so createdby and modifiedby each resolve to their
				// own user.
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
				query.AddThisTableRelationship("optionset", "optionsetid", "optionsetid", JoinOperator.LeftJoin, "optionsetoptionsetid", false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "localizedtextid", JoinOperator.LeftJoin, "localizedstringlocalizedtextid", false);
			}

			#endregion
			

			#region Criteria conditions

			// The id is the only condition, placed in the And filter created above.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			#endregion
			
			return query;
		}
		
		/// <summary>
		/// Bare listing query: the GetFields columns with an empty And filter and no ordering,
		/// paging or inactive condition.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			#region Fields

			var query = new DataQuery(DatabaseTableName, this.GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			#endregion
			
			return query;
		}
		
		/// <summary>
		/// Builds the request-driven list query in a fixed order: columns, inactive filter,
		/// optional joins, ordering and paging, search, then parent filter. Every condition sits in
		/// the one And filter, so each one narrows the result.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request) 
		{

			#region Fields

			var query = new DataQuery(DatabaseTableName, this.GetAllFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);


			#endregion


			#region Condition for inactive

			// This condition is added unconditionally, so this path never returns option values
			// whose inactive column is true, whatever the request holds.
			query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			
			#endregion

			#region Formatted values

			// GetValueOrDefault treats a null IncludeFormattedData as false. The joins match those
			// in RetriveByIdQuery, and the audit columns are already present from GetAllFields.
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "optionsetoptionsetid", "optionsetid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringlocalizedtextid", "localizedtextid_cwname"));
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
				query.AddThisTableRelationship("optionset", "optionsetid", "optionsetid", JoinOperator.LeftJoin, "optionsetoptionsetid", false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "localizedtextid", JoinOperator.LeftJoin, "localizedstringlocalizedtextid", false);
			}

			#endregion


			#region Sorting and paging

			// Sorts by text by default; this order is replaced below when the request carries its
			// own sort options.
			query.AddThisTableOrder("text", SortOrder.Ascending);

			// When UsePaging is set, PageNumber and RecordsPerPage must both have values, because
			// reading Value on an empty nullable throws InvalidOperationException.
			if (request.UsePaging)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Clearing first drops the default text order, so only the caller's orders apply, in
			// the caller's sequence. A null or empty list keeps the default.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			
			// The key is always appended last as a tie-breaker, so rows with equal sort values
			// keep a stable order across pages. For example, with no sort options the orders are
			// text then optionsetvalueid, and with one option on code they are code then
			// optionsetvalueid.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

#endregion
	
			#region Search options
			
			// The search term goes into an Or sub-filter nested in the main And filter. With only
			// the Text condition inside it, a row must contain SearchBy in Text and still meet
			// every other condition.
			if (request.SearchBy.IsNotEmpty())
			{	
				query.Filter.AddFilter(LogicalOperator.Or)
				.AddCondition(query.TableAlias, "Text", ConditionOperatorType.Contains, request.SearchBy);
				
			}
			
			#endregion
			
			
			#region Parent Criteria

			// With an explicit parent field name, a condition is added only when ParentId has a
			// value; a field name without an id adds nothing.
			if (request.ParentIdFieldName.IsNotEmpty())
			{
				if (request.ParentId.HasValue)
				{
					// The caller-supplied field name becomes a column name in the query, so it
					// passes through ThrowIfInvalidDatabaseObjectName before the condition is
					// added.
					ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
					query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
				}
			}
			else
			{
				// Without a field name, ParentId is matched against the OptionSetId column.
				if (request.ParentId.HasValue)
				{
					query.AddThisTableCondition("OptionSetId", ConditionOperatorType.Equal, request.ParentId.Value);
				}
			}

			#endregion
			
			return query;
		}
		

		/// <summary>
		/// Applies the same limits as ValidateFields (Text 200, Code 50), but without the Contains
		/// guards and without the empty-text check.
		/// </summary>
		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(this.Text, "Text", "Validation", 200);
			ParameterHandler.ThrowIfMaxLengthExceed(this.Code, "Code", "Validation", 50);
		}
		
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// Runs before member data is read during deserialization and restores the table and key
		/// names that the skipped constructor would have set.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}
		
		/// <summary>
		/// The order is base checks, then the field checks, then OptionSetId through
		/// ThrowIfGuidEmpty. The OptionSetId check happens on create only; ValidateForUpdate does
		/// not repeat it.
		/// </summary>
		internal override void ValidateForCreate()
		{
			base.ValidateForCreate();
			this.ValidateFields();
			
			ParameterHandler.ThrowIfGuidEmpty(this.OptionSetId, "OptionSetId", "Validation");
		}
		
		internal override void ValidateForUpdate()
		{
			base.ValidateForUpdate();
			this.ValidateFields();
		}
		
		/// <summary>
		/// A column is checked only when Contains reports it present, so a record without Text or
		/// Code skips those checks. Text must be non-empty and at most 200 characters, so 201
		/// characters throws. Code has only the 50-character limit.
		/// </summary>
		private void ValidateFields() 
		{
			if (this.Contains("Text"))
			{
				ParameterHandler.ThrowIfEmpty(this.Text, "Text", "Validation");
				ParameterHandler.ThrowIfMaxLengthExceed(this.Text, "Text", "Validation", 200);
			}

			if (this.Contains("Code"))
			{
				ParameterHandler.ThrowIfMaxLengthExceed(this.Code, "Code", "Validation", 50);
			}
		}
		#endregion
	
		}
}
