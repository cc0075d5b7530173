/*
 * Describes one row of the securityrolerecordprivilege table, which pairs a security role with a
 * record type and holds view, create, edit, delete and inactive flags. It also builds the
 * DataQuery objects that read such rows. Typed properties read and write through the BusinessData
 * field store, keyed by lowercase column name. The HasChanged and OldValue properties read the
 * change-tracking side of that same store. The three query builders share GetFields and
 * GetAllFields and add left joins for display names, and SecurityRoleRecordPrivilegeProperties
 * repeats the column names and the joined _cwname aliases as static strings.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    #region SecurityRoleRecordPrivilege
    [Serializable]
	[DataContract]
	public class SecurityRoleRecordPrivilege : BusinessData
	{
		#region Fields
		public const string DatabaseTableName = "securityrolerecordprivilege";
		public const string DatabasePrimaryKeyName = "securityrolerecordprivilegeid";

		/// <summary>
		/// Narrow column list: the key plus the seven business columns, without the createdby,
		/// createdon, modifiedby and modifiedon audit columns that GetAllFields adds. A new array
		/// is built on each call, so a query that changes its own copy does not affect later
		/// queries.
		/// </summary>
		private string[] GetFields() {	
			return new string[] { 
						DatabasePrimaryKeyName, @"cancreate", @"candelete", @"canedit", @"canview", @"inactive", @"recordtypeid", @"securityroleid",
									
			 };
		}

		/// <summary>
		/// Full column list: the seven business columns, the four audit columns and then the key.
		/// RetrieveMultipleQuery(request) selects it unconditionally, while RetriveByIdQuery
		/// selects it only when formatted data is requested.
		/// </summary>
		private string[] GetAllFields() {
			return new string[] { 
						@"cancreate", @"candelete", @"canedit", @"canview", @"createdby", @"createdon", @"inactive", @"modifiedby", @"modifiedon", @"recordtypeid", @"securityroleid",  DatabasePrimaryKeyName,
									
			 };
		}
		#endregion
		
		#region Constructors
		public SecurityRoleRecordPrivilege() : base(DatabaseTableName, DatabasePrimaryKeyName) {}
		#endregion

		#region Properties
		/// <summary>
		/// Each typed property reads through a typed getter and writes through the indexer under
		/// the same lowercase column name. IgnoreDataMember keeps the property itself out of
		/// DataContract serialization.
		/// </summary>
		[IgnoreDataMember]
		public Guid? SecurityRoleId {
			get { return GetGuidValue(@"securityroleid"); }
			set { this[@"securityroleid"] = value; } 
		}
		[IgnoreDataMember]
		public int? RecordTypeId {
			get { return GetFieldValue<int?>(@"recordtypeid"); }
			set { this[@"recordtypeid"] = value; } 
		}
		[IgnoreDataMember]
		public bool? CanView {
			get { return GetFieldValue<bool?>(@"canview"); }
			set { this[@"canview"] = value; } 
		}
		[IgnoreDataMember]
		public bool? CanCreate {
			get { return GetFieldValue<bool?>(@"cancreate"); }
			set { this[@"cancreate"] = value; } 
		}
		[IgnoreDataMember]
		public bool? CanEdit {
			get { return GetFieldValue<bool?>(@"canedit"); }
			set { this[@"canedit"] = value; } 
		}
		[IgnoreDataMember]
		public bool? CanDelete {
			get { return GetFieldValue<bool?>(@"candelete"); }
			set { this[@"candelete"] = value; } 
		}
		[IgnoreDataMember]
		public bool? Inactive {
			get { return GetFieldValue<bool?>(@"inactive"); }
			set { this[@"inactive"] = value; } 
		}

        /// <summary>
        /// The HasChanged properties report BusinessData's per-column change flag. They are marked
        /// XmlIgnore, so XmlSerializer never writes them.
        /// </summary>
        [XmlIgnore]
		public bool SecurityRoleIdHasChanged
		{
			get { return HasChanged(@"securityroleid"); }
		}

        [XmlIgnore]
		public bool RecordTypeIdHasChanged
		{
			get { return HasChanged(@"recordtypeid"); }
		}

        [XmlIgnore]
		public bool CanViewHasChanged
		{
			get { return HasChanged(@"canview"); }
		}

        [XmlIgnore]
		public bool CanCreateHasChanged
		{
			get { return HasChanged(@"cancreate"); }
		}

        [XmlIgnore]
		public bool CanEditHasChanged
		{
			get { return HasChanged(@"canedit"); }
		}

        [XmlIgnore]
		public bool CanDeleteHasChanged
		{
			get { return HasChanged(@"candelete"); }
		}

        [XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return HasChanged(@"inactive"); }
		}

		/// <summary>
		/// The role id uses the Guid-specific previous-value reader, matching GetGuidValue in
		/// SecurityRoleId; the other columns use the generic reader with the same nullable type as
		/// their property.
		/// </summary>
		[XmlIgnore]
		public Guid? SecurityRoleIdOldValue
		{
			get { return GetPreviousGuidValue(@"securityroleid"); }
		}

        [XmlIgnore]
		public int? RecordTypeIdOldValue
		{
			get { return GetPreviousFieldValue<int?>(@"recordtypeid"); }
		}

        [XmlIgnore]
		public bool? CanViewOldValue
		{
			get { return GetPreviousFieldValue<bool?>(@"canview"); }
		}

        [XmlIgnore]
		public bool? CanCreateOldValue
		{
			get { return GetPreviousFieldValue<bool?>(@"cancreate"); }
		}

        [XmlIgnore]
		public bool? CanEditOldValue
		{
			get { return GetPreviousFieldValue<bool?>(@"canedit"); }
		}

        [XmlIgnore]
		public bool? CanDeleteOldValue
		{
			get { return GetPreviousFieldValue<bool?>(@"candelete"); }
		}

        [XmlIgnore]
		public bool? InactiveOldValue
		{
			get { return GetPreviousFieldValue<bool?>(@"inactive"); }
		}
		#endregion

		#region Serialized conditionally
		/// <summary>
		/// ShouldSerialize{Property} is the naming pattern that XmlSerializer and Json.NET check.
		/// Each method returns false when its property is null, so such a serializer omits the
		/// member instead of writing an empty value.
		/// </summary>
		public bool ShouldSerializeSecurityRoleId() { return SecurityRoleId.HasValue; }
		public bool ShouldSerializeRecordTypeId() { return RecordTypeId.HasValue; }
		public bool ShouldSerializeCanView() { return CanView.HasValue; }
		public bool ShouldSerializeCanCreate() { return CanCreate.HasValue; }
		public bool ShouldSerializeCanEdit() { return CanEdit.HasValue; }
		public bool ShouldSerializeCanDelete() { return CanDelete.HasValue; }
		public bool ShouldSerializeInactive() { return Inactive.HasValue; }
		#endregion
        
		#region Formatted Values		
		/// <summary>
		/// Display name of the referenced role, stored in BusinessData under the securityroleid
		/// key. The queries below select the role's name under the alias securityroleid_cwname,
		/// which is the same string as SecurityRoleRecordPrivilegeProperties.SecurityRoleIdName.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string SecurityRoleIdName
		{
			get { return GetReferenceFieldValueName(@"securityroleid"); }
			set { SetReferenceFieldValueName(@"securityroleid", value); }
		}

		[XmlIgnore]
		public bool SecurityRoleIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged(@"securityroleid"); }
		}

		[XmlIgnore]
		public string SecurityRoleIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName(@"securityroleid"); }
		}

		/// <summary>
		/// Record type display text, which the queries take from option set text aliased
		/// recordtypeid_cwname. Unlike SecurityRoleIdName, it has no HasChanged or OldValue
		/// companion.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string RecordTypeIdName
		{
			get { return GetReferenceFieldValueName(@"recordtypeid"); }
			set { SetReferenceFieldValueName(@"recordtypeid", value); }
		}

		#endregion
		
		#region Methods
		/// <summary>
		/// Single-row lookup by primary key. Without formatted data it selects only GetFields. With
		/// formatted data it adds the full column list and the display-name joins, then adds the
		/// key condition to the And filter created here.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) { 
			DataQuery query = new DataQuery(DatabaseTableName, GetFields()){
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
			};

			if (includeFormattedData) {
				query.AddThisTableFields(GetAllFields());
				// Both user joins target configuser, so the distinct aliases configusercreatedby
				// and configusermodifiedby let the two fullname fields come from different rows.
				// Each DataField's second argument must match the alias of its relationship.
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "securityrolesecurityroleid", "securityroleid_cwname"));
				query.AddThisTableRelationship(@"configuser", @"configuserid", @"createdby", JoinOperator.LeftJoin,"configusercreatedby", false);
				query.AddThisTableRelationship(@"configuser", @"configuserid", @"modifiedby", JoinOperator.LeftJoin,"configusermodifiedby", false);
				query.AddThisTableRelationship(@"securityrole", @"securityroleid", @"securityroleid", JoinOperator.LeftJoin,"securityrolesecurityroleid", false);
				query.Fields.Add(new DataField("text", "optionsetvaluerecordtypeid", "recordtypeid_cwname"));
				// The optionset join is restricted to the row whose tablename is this table and
				// whose fieldname is recordtypeid. The optionsetvalue join then matches
				// optionsetid and numericcode equal to this row's recordtypeid. Example:
				// recordtypeid 3 selects the value with numericcode 3, and its text becomes
				// recordtypeid_cwname.
				var reltopti = query.AddFilteredRelationship("optionset", "optionsetrecordtypeid", "tablename",JoinOperator.LeftJoin, DatabaseTableName, false);
				reltopti.AddFilteredJoin("fieldname", @"recordtypeid");
				
				var reltoptirela = query.AddRelatedTableRelationship("optionsetvalue", "optionsetid", "optionsetrecordtypeid", "optionsetid", JoinOperator.LeftJoin,"optionsetvaluerecordtypeid", true);
				reltoptirela.AddFieldJoin("numericcode", DatabaseTableName, @"recordtypeid");
			}

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return query;
		}
		
		/// <summary>
		/// Parameterless list query. It uses the narrow columns and adds the role and user
		/// display-name joins unconditionally, but not the option set join, so no
		/// recordtypeid_cwname is selected. It adds no condition and no order.
		/// </summary>
		public override DataQuery RetriveMultipleQuery() {
			var query = new DataQuery(DatabaseTableName, GetFields()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				Fields = {
							new DataField("fullname", "configusercreatedby", "createdby_cwname"),	
							new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"),	
							new DataField("name", "securityrolesecurityroleid", "securityroleid_cwname"),
							
				}
			};

		
			//for referencefieldvalue add fields and relation
			query.AddThisTableRelationship(@"configuser", @"configuserid", @"createdby", JoinOperator.LeftJoin, "configusercreatedby",false);
			// These are left joins, so a privilege row stays in the result when its user or role
			// has no matching row.
			query.AddThisTableRelationship(@"configuser", @"configuserid", @"modifiedby", JoinOperator.LeftJoin, "configusermodifiedby",false);
			query.AddThisTableRelationship(@"securityrole", @"securityroleid", @"securityroleid", JoinOperator.LeftJoin, "securityrolesecurityroleid",false);
            
			return query;
		}
		
		/// <summary>
		/// Request-driven list query. It starts from the full column list and adds the same joins
		/// as RetriveByIdQuery when IncludeFormattedData is true; null counts as false. It then
		/// applies ordering, paging and an optional parent filter.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request) { 
			DataQuery query = new DataQuery(DatabaseTableName, GetAllFields()){
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
			};
			
			if(request.IncludeFormattedData.GetValueOrDefault()) {        
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "securityrolesecurityroleid", "securityroleid_cwname"));
				query.AddThisTableRelationship(@"configuser", @"configuserid", @"createdby", JoinOperator.LeftJoin, "configusercreatedby",false);
				query.AddThisTableRelationship(@"configuser", @"configuserid", @"modifiedby", JoinOperator.LeftJoin, "configusermodifiedby",false);
				query.AddThisTableRelationship(@"securityrole", @"securityroleid", @"securityroleid", JoinOperator.LeftJoin, "securityrolesecurityroleid",false);
				query.Fields.Add(new DataField("text", "optionsetvaluerecordtypeid", "recordtypeid_cwname"));
				var reltopti = query.AddFilteredRelationship("optionset", "optionsetrecordtypeid", "tablename",JoinOperator.LeftJoin, DatabaseTableName, false);
				reltopti.AddFilteredJoin("fieldname", @"recordtypeid");
				
				var reltoptirela = query.AddRelatedTableRelationship("optionsetvalue", "optionsetid", "optionsetrecordtypeid", "optionsetid", JoinOperator.LeftJoin,"optionsetvaluerecordtypeid", true);
				reltoptirela.AddFieldJoin("numericcode", DatabaseTableName, @"recordtypeid");
			}
            
			#region Paging and ordering related conditions 
			// Default order is recordtypeid ascending, and it is discarded when the request
			// carries sort options.
			query.AddThisTableOrder("recordtypeid", SortOrder.Ascending);
			// When UsePaging is true, PageNumber and RecordsPerPage must both be set, because
			// Value on a null Nullable throws InvalidOperationException.
			if (request.UsePaging) {
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			if (request.SortOptions != null && request.SortOptions.Count > 0) {
				// Caller sort options replace the default order rather than being added after it.
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

			// The key is appended last in both cases as a tie-breaker, so rows with equal sort
			// values keep a fixed order between pages. Example: with no options the order is
			// recordtypeid, then securityrolerecordprivilegeid; with one option on canview it is
			// canview, then securityrolerecordprivilegeid.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

			#endregion
            
			#region Parent Condition

            
			// An explicit ParentIdFieldName names the column to compare with ParentId; otherwise
			// ParentId is compared with SecurityRoleId. When ParentId is null, neither branch adds
			// a condition.
			if(request.ParentIdFieldName.IsNotEmpty())
			{
				if (request.ParentId.HasValue)
					query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
			}
			else
			{
				if (request.ParentId.HasValue)
					query.AddThisTableCondition("SecurityRoleId", ConditionOperatorType.Equal, request.ParentId.Value);
			}

			#endregion
            
			return query;
		}
		#endregion

        #region Serialization/Deserialization
        
		/// <summary>
		/// DataContractSerializer creates the instance without running the constructor, so this
		/// callback sets the table and key names that the constructor would otherwise pass to
		/// BusinessData.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext c) {
			BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion

	}
    #endregion
    
	/// <summary>
	/// Field values are static readonly rather than const, so callers read them from this assembly
	/// at run time instead of copying them in at compile time.
	/// </summary>
	public static class SecurityRoleRecordPrivilegeProperties
	{
		#region Table Name
        public static readonly string DatabaseTableName = "securityrolerecordprivilege";
        public static readonly string DatabasePrimaryKeyName = "securityrolerecordprivilegeid";
		#endregion 
        
        #region Static Fields
        
		
        public static readonly string SecurityRoleId = @"securityroleid";
        public static readonly string RecordTypeId = @"recordtypeid";
        public static readonly string CanView = @"canview";
        public static readonly string CanCreate = @"cancreate";
        public static readonly string CanEdit = @"canedit";
        public static readonly string CanDelete = @"candelete";
        /// <summary>
        /// The _cwname names are the aliases that the entity's queries give to joined display
        /// values, not columns of this table.
        /// </summary>
        public static readonly string SecurityRoleIdName = @"securityroleid_cwname";
        public static readonly string RecordTypeIdName = @"recordtypeid_cwname";
        

		
		#endregion

		#region Static Field Max Length
		
		public static readonly int SecurityRoleIdName_MaxLength = 450;
		
		#endregion

    }

}
