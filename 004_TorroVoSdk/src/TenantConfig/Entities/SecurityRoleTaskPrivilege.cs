/*
 * Describes one row of securityroletaskprivilege, which pairs a security role with a privilege
 * code through a canperform flag and an inactive flag. It also builds the queries that read such
 * rows. Property access goes through the BusinessData field store by lowercase column name, with
 * change flags and previous values from the same store. The three query builders share two column
 * lists, add left joins for user, role and option-set display values, and order and filter list
 * queries from a RetrieveMultipleRequest. SecurityRoleTaskPrivilegeProperties mirrors the column
 * names and _cwname aliases as static strings.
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
    #region SecurityRoleTaskPrivilege
    [Serializable]
	[DataContract]
	public class SecurityRoleTaskPrivilege : BusinessData
	{
		#region Fields
		public const string DatabaseTableName = "securityroletaskprivilege";
		public const string DatabasePrimaryKeyName = "securityroletaskprivilegeid";

		/// <summary>
		/// Narrow list: the key and the four business columns. The audit columns appear only in
		/// GetAllFields.
		/// </summary>
		private string[] GetFields() {	
			return new string[] { 
						DatabasePrimaryKeyName, @"canperform", @"inactive", @"privilegeid", @"securityroleid",
									
			 };
		}

		/// <summary>
		/// Full list: the business columns, createdby, createdon, modifiedby, modifiedon and the
		/// key last.
		/// </summary>
		private string[] GetAllFields() {
			return new string[] { 
						@"canperform", @"createdby", @"createdon", @"inactive", @"modifiedby", @"modifiedon", @"privilegeid", @"securityroleid",  DatabasePrimaryKeyName,
									
			 };
		}
		#endregion
		
		#region Constructors
		public SecurityRoleTaskPrivilege() : base(DatabaseTableName, DatabasePrimaryKeyName) {}
		#endregion

		#region Properties
		/// <summary>
		/// SecurityRoleId uses the Guid-specific getter, while PrivilegeId and the flags use the
		/// generic nullable reader. IgnoreDataMember keeps them out of DataContract serialization.
		/// </summary>
		[IgnoreDataMember]
		public Guid? SecurityRoleId {
			get { return GetGuidValue(@"securityroleid"); }
			set { this[@"securityroleid"] = value; } 
		}
		/// <summary>
		/// PrivilegeId is an int code, and its display text comes from an option set rather than
		/// from a joined table row.
		/// </summary>
		[IgnoreDataMember]
		public int? PrivilegeId {
			get { return GetFieldValue<int?>(@"privilegeid"); }
			set { this[@"privilegeid"] = value; } 
		}

		[IgnoreDataMember]
		public bool? CanPerform {
			get { return GetFieldValue<bool?>(@"canperform"); }
			set { this[@"canperform"] = value; } 
		}
		[IgnoreDataMember]
		public bool? Inactive {
			get { return GetFieldValue<bool?>(@"inactive"); }
			set { this[@"inactive"] = value; } 
		}

        /// <summary>
        /// Change flags are XmlIgnore, so XmlSerializer does not write them.
        /// </summary>
        [XmlIgnore]
		public bool SecurityRoleIdHasChanged
		{
			get { return HasChanged(@"securityroleid"); }
		}

        [XmlIgnore]
		public bool PrivilegeIdHasChanged
		{
			get { return HasChanged(@"privilegeid"); }
		}

        [XmlIgnore]
		public bool CanPerformHasChanged
		{
			get { return HasChanged(@"canperform"); }
		}

        [XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return HasChanged(@"inactive"); }
		}

		/// <summary>
		/// Previous values use the same reader type as their properties: Guid for the role,
		/// nullable int and bool for the rest.
		/// </summary>
		[XmlIgnore]
		public Guid? SecurityRoleIdOldValue
		{
			get { return GetPreviousGuidValue(@"securityroleid"); }
		}

        [XmlIgnore]
		public int? PrivilegeIdOldValue
		{
			get { return GetPreviousFieldValue<int?>(@"privilegeid"); }
		}

        [XmlIgnore]
		public bool? CanPerformOldValue
		{
			get { return GetPreviousFieldValue<bool?>(@"canperform"); }
		}

        [XmlIgnore]
		public bool? InactiveOldValue
		{
			get { return GetPreviousFieldValue<bool?>(@"inactive"); }
		}
		#endregion

		#region Serialized conditionally
		/// <summary>
		/// Each ShouldSerialize method follows the pattern that XmlSerializer and Json.NET
		/// recognise and returns false for a null property, so that member is left out of the
		/// output.
		/// </summary>
		public bool ShouldSerializeSecurityRoleId() { return SecurityRoleId.HasValue; }
		public bool ShouldSerializePrivilegeId() { return PrivilegeId.HasValue; }
		public bool ShouldSerializeCanPerform() { return CanPerform.HasValue; }
		public bool ShouldSerializeInactive() { return Inactive.HasValue; }
		#endregion
        
		#region Formatted Values		
		/// <summary>
		/// Role display name, stored under the securityroleid key. The queries supply it from the
		/// securityrole name column aliased securityroleid_cwname.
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
		/// Privilege display text, aliased privilegeid_cwname in the queries. It has only get and
		/// set, with no change or previous-value companion.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string PrivilegeIdName
		{
			get { return GetReferenceFieldValueName(@"privilegeid"); }
			set { SetReferenceFieldValueName(@"privilegeid", value); }
		}

		#endregion
		
		#region Methods
		/// <summary>
		/// Lookup by primary key. The formatted branch adds all columns, user and role names, and
		/// the privilege option text before the key condition is added to the And filter.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) { 
			DataQuery query = new DataQuery(DatabaseTableName, GetFields()){
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
			};

			if (includeFormattedData) {
				query.AddThisTableFields(GetAllFields());
				// The modifiedby join comes before createdby here; the pairing between each
				// DataField and its relationship depends on the alias, not on order.
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("name", "securityrolesecurityroleid", "securityroleid_cwname"));
				query.AddThisTableRelationship(@"configuser", @"configuserid", @"modifiedby", JoinOperator.LeftJoin,"configusermodifiedby", false);
				query.AddThisTableRelationship(@"configuser", @"configuserid", @"createdby", JoinOperator.LeftJoin,"configusercreatedby", false);
				query.AddThisTableRelationship(@"securityrole", @"securityroleid", @"securityroleid", JoinOperator.LeftJoin,"securityrolesecurityroleid", false);
				query.Fields.Add(new DataField("text", "optionsetvalueprivilegeid", "privilegeid_cwname"));
				// The option set is found by tablename equal to this table and fieldname
				// privilegeid. The optionsetvalue row is then matched on optionsetid and
				// numericcode equal to this row's privilegeid. Example: privilegeid 12 yields the
				// text of the value with numericcode 12.
				var reltopti = query.AddFilteredRelationship("optionset", "optionsetprivilegeid", "tablename",JoinOperator.LeftJoin, DatabaseTableName, false);
				reltopti.AddFilteredJoin("fieldname", @"privilegeid");
				
				var reltoptirela = query.AddRelatedTableRelationship("optionsetvalue", "optionsetid", "optionsetprivilegeid", "optionsetid", JoinOperator.LeftJoin,"optionsetvalueprivilegeid", true);
				reltoptirela.AddFieldJoin("numericcode", DatabaseTableName, @"privilegeid");
			}

			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return query;
		}
		
		/// <summary>
		/// Parameterless list query with narrow columns plus unconditional user and role joins. It
		/// has no privilege option text, no condition and no order.
		/// </summary>
		public override DataQuery RetriveMultipleQuery() {
			var query = new DataQuery(DatabaseTableName, GetFields()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				Fields = {
							new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"),	
							new DataField("fullname", "configusercreatedby", "createdby_cwname"),	
							new DataField("name", "securityrolesecurityroleid", "securityroleid_cwname"),
							
				}
			};

		
			//for referencefieldvalue add fields and relation
			query.AddThisTableRelationship(@"configuser", @"configuserid", @"modifiedby", JoinOperator.LeftJoin, "configusermodifiedby",false);
			query.AddThisTableRelationship(@"configuser", @"configuserid", @"createdby", JoinOperator.LeftJoin, "configusercreatedby",false);
			query.AddThisTableRelationship(@"securityrole", @"securityroleid", @"securityroleid", JoinOperator.LeftJoin, "securityrolesecurityroleid",false);
            
			return query;
		}
		
		/// <summary>
		/// Request-driven list query over all columns. Formatted joins are added only when
		/// IncludeFormattedData is true, and a null flag counts as false.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request) { 
			DataQuery query = new DataQuery(DatabaseTableName, GetAllFields()){
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
			};
			
			if(request.IncludeFormattedData.GetValueOrDefault()) {        
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("name", "securityrolesecurityroleid", "securityroleid_cwname"));
				query.AddThisTableRelationship(@"configuser", @"configuserid", @"modifiedby", JoinOperator.LeftJoin, "configusermodifiedby",false);
				query.AddThisTableRelationship(@"configuser", @"configuserid", @"createdby", JoinOperator.LeftJoin, "configusercreatedby",false);
				query.AddThisTableRelationship(@"securityrole", @"securityroleid", @"securityroleid", JoinOperator.LeftJoin, "securityrolesecurityroleid",false);
				query.Fields.Add(new DataField("text", "optionsetvalueprivilegeid", "privilegeid_cwname"));
				var reltopti = query.AddFilteredRelationship("optionset", "optionsetprivilegeid", "tablename",JoinOperator.LeftJoin, DatabaseTableName, false);
				reltopti.AddFilteredJoin("fieldname", @"privilegeid");
				
				var reltoptirela = query.AddRelatedTableRelationship("optionsetvalue", "optionsetid", "optionsetprivilegeid", "optionsetid", JoinOperator.LeftJoin,"optionsetvalueprivilegeid", true);
				reltoptirela.AddFieldJoin("numericcode", DatabaseTableName, @"privilegeid");
			}
            
			#region Paging and ordering related conditions 
			// Default sort is privilegeid ascending, used only when the request has no sort
			// options.
			query.AddThisTableOrder("privilegeid", SortOrder.Ascending);
			// When UsePaging is true, PageNumber and RecordsPerPage must have values, or Value
			// throws InvalidOperationException.
			if (request.UsePaging) {
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Non-empty SortOptions replace the default privilegeid order entirely.
			if (request.SortOptions != null && request.SortOptions.Count > 0) {
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

			// The key is appended as the final ascending order, so equal sort values still give a
			// stable order across pages, for example privilegeid followed by
			// securityroletaskprivilegeid.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

			#endregion
            
			#region Parent Condition

            
			// With a ParentIdFieldName, ParentId filters that column; without one, it filters
			// SecurityRoleId. A null ParentId adds no condition.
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
		/// Deserialization through DataContractSerializer skips the constructor, so the table and
		/// key names are restored here before members are populated.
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
	/// Static readonly mirror of the column names and the _cwname join aliases, read at run time
	/// rather than compiled into callers like const values.
	/// </summary>
	public static class SecurityRoleTaskPrivilegeProperties
	{
		#region Table Name
        public static readonly string DatabaseTableName = "securityroletaskprivilege";
        public static readonly string DatabasePrimaryKeyName = "securityroletaskprivilegeid";
		#endregion 
        
        #region Static Fields
        
		
        public static readonly string SecurityRoleId = @"securityroleid";
        public static readonly string PrivilegeId = @"privilegeid";
        public static readonly string CanPerform = @"canperform";
        public static readonly string SecurityRoleIdName = @"securityroleid_cwname";
        public static readonly string PrivilegeIdName = @"privilegeid_cwname";
        

		
		#endregion

		#region Static Field Max Length
		
		public static readonly int SecurityRoleIdName_MaxLength = 450;
		
		#endregion

    }

}
