#pragma warning disable 1591

namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using LorvoVia.Foundation.Exceptions;
	using LorvoVia.Foundation.Extensions;
	using TorroVo.Sdk;
	using TorroVo.Sdk.Query;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.ServiceRequest;
	
	
	/// <summary>
	/// 'ToolbarItemPrivilegeRecord'.<br />
	/// </summary>
	[Serializable()]
	[DataContractAttribute()]
	public class ToolbarItemPrivilegeRecord : BusinessData
	{
		
		/// <summary>
		///  Constant Name for Entity Name
		/// </summary>
		public const string DatabaseTableName = "toolbaritemprivilege";

		/// <summary>
		///  Constant Name for Primary Key Field
		/// </summary>
		public const string DatabasePrimaryKeyName = "toolbaritemprivilegeid";

		/// <summary>
		/// Columns fetched when formatted data is not requested; it omits the audit columns
		/// createdby, createdon, modifiedby and modifiedon, so a plain retrieve by id never loads
		/// them.
		/// </summary>
		private string[] GetFields()
		{
			return new string[] { 
				DatabasePrimaryKeyName,
				"businessobjectbased", 
				"businessobjectid", 
				"createprivilegeid", 
				"deleteprivilegeid", 
				"editprivilegeid", 
				"inactive", 
				"originatingproductid", 
				"privilegeid", 
				"shareprivilegeid", 
				"toolbaritemid", 
				"viewprivilegeid"};
		}


		/// <summary>
		/// Full column list including the audit columns; RetrieveMultipleQuery always uses it, and
		/// RetriveByIdQuery adds it only when formatted data is requested.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[] { 
				"businessobjectbased", 
				"businessobjectid", 
				"createdby", 
				"createdon", 
				"createprivilegeid", 
				"deleteprivilegeid", 
				"editprivilegeid", 
				"inactive", 
				"modifiedby", 
				"modifiedon", 
				"originatingproductid", 
				"privilegeid", 
				"shareprivilegeid", 
				"toolbaritemid", 
				DatabasePrimaryKeyName,
				"viewprivilegeid"};
		}


        /// <summary>
        /// Constructor
        /// </summary>
        public ToolbarItemPrivilegeRecord() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Attributes

        /// <summary>
        /// Parent Entity : 'toolbaritem'.<br />
        /// 'Toolbar Item'.<br />
        /// </summary>
        [IgnoreDataMember]
        public Guid? ToolbarItemId
        {
			// Guid lookup fields read through GetGuidValue, while the privilege flags below use
			// GetFieldValue with Int32?, so the two groups are not interchangeable when moving a
			// field between them.
			get { return GetGuidValue("toolbaritemid"); }
            set { this["toolbaritemid"] = value; }
        }
        
        /// <summary>
        /// Parent Entity : 'businessobject'.<br />
        /// 'Business Object'.<br />
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectId
        {
			get { return GetGuidValue("businessobjectid"); }
            set { this["businessobjectid"] = value; }
        }
        
        /// <summary>
        /// Parent Entity : 'privilege'.<br />
        /// 'Privilege Name'.<br />
        /// </summary>
        [IgnoreDataMember]
        public Guid? PrivilegeId
        {
			get { return GetGuidValue("privilegeid"); }
            set { this["privilegeid"] = value; }
        }
        
        /// <summary>
        /// 'View Privilege'.<br />
        /// </summary>
        [IgnoreDataMember]
        public Int32? ViewPrivilegeId
        {
			// Unlike PrivilegeId, the per-operation privilege fields are stored as nullable
			// integers, not Guids.
			get { return this.GetFieldValue<Int32?>("viewprivilegeid"); }
            set { this["viewprivilegeid"] = value; }
        }
        
        /// <summary>
        /// 'Create Privilege'.<br />
        /// </summary>
        [IgnoreDataMember]
        public Int32? CreatePrivilegeId
        {
			get { return this.GetFieldValue<Int32?>("createprivilegeid"); }
            set { this["createprivilegeid"] = value; }
        }
        
        /// <summary>
        /// 'Edit Privilege'.<br />
        /// </summary>
        [IgnoreDataMember]
        public Int32? EditPrivilegeId
        {
			get { return this.GetFieldValue<Int32?>("editprivilegeid"); }
            set { this["editprivilegeid"] = value; }
        }
        
        /// <summary>
        /// 'Delete Privilege'.<br />
        /// </summary>
        [IgnoreDataMember]
        public Int32? DeletePrivilegeId
        {
			get { return this.GetFieldValue<Int32?>("deleteprivilegeid"); }
            set { this["deleteprivilegeid"] = value; }
        }
        
        /// <summary>
        /// 'Share Privilege'.<br />
        /// </summary>
        [IgnoreDataMember]
        public Int32? SharePrivilegeId
        {
			get { return this.GetFieldValue<Int32?>("shareprivilegeid"); }
            set { this["shareprivilegeid"] = value; }
        }
        
        /// <summary>
        /// 'Business Object Based'.<br />
        /// </summary>
        [IgnoreDataMember]
        public Boolean? BusinessObjectBased
        {
			get { return this.GetFieldValue<Boolean?>("businessobjectbased"); }
            set { this["businessobjectbased"] = value; }
        }
        
        /// <summary>
        /// Parent Entity : 'product'.<br />
        /// 'Originating Product'.<br />
        /// </summary>
        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
			get { return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }
        
        /// <summary>
        /// 'Inactive'.<br />
        /// </summary>
        [IgnoreDataMember]
        public Boolean? Inactive
        {
			get { return this.GetFieldValue<Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }
        
        #endregion
        
        
        #region Attributes - Meta Data

        /// <summary>
        /// 'Parent Entity : 'toolbaritem'.<br />
        /// 'Toolbar Item'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool ToolbarItemIdHasChanged
        {
            // Change flags and old values come from the base class tracking keyed by the lowercase
            // column name, so a renamed column string here silently reports no change.
            get { return base.HasChanged("toolbaritemid"); } 
        }
        
        /// <summary>
        /// 'Parent Entity : 'businessobject'.<br />
        /// 'Business Object'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool BusinessObjectIdHasChanged
        {
            get { return base.HasChanged("businessobjectid"); } 
        }
        
        /// <summary>
        /// 'Parent Entity : 'privilege'.<br />
        /// 'Privilege Name'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool PrivilegeIdHasChanged
        {
            get { return base.HasChanged("privilegeid"); } 
        }
        
        /// <summary>
        /// 'View Privilege'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool ViewPrivilegeIdHasChanged
        {
            get { return base.HasChanged("viewprivilegeid"); } 
        }
        
        /// <summary>
        /// 'Create Privilege'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool CreatePrivilegeIdHasChanged
        {
            get { return base.HasChanged("createprivilegeid"); } 
        }
        
        /// <summary>
        /// 'Edit Privilege'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool EditPrivilegeIdHasChanged
        {
            get { return base.HasChanged("editprivilegeid"); } 
        }
        
        /// <summary>
        /// 'Delete Privilege'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool DeletePrivilegeIdHasChanged
        {
            get { return base.HasChanged("deleteprivilegeid"); } 
        }
        
        /// <summary>
        /// 'Share Privilege'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool SharePrivilegeIdHasChanged
        {
            get { return base.HasChanged("shareprivilegeid"); } 
        }
        
        /// <summary>
        /// 'Business Object Based'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool BusinessObjectBasedHasChanged
        {
            get { return base.HasChanged("businessobjectbased"); } 
        }
        
        /// <summary>
        /// 'Parent Entity : 'product'.<br />
        /// 'Originating Product'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool OriginatingProductIdHasChanged
        {
            get { return base.HasChanged("originatingproductid"); } 
        }
        
        /// <summary>
        /// 'Inactive'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool InactiveHasChanged
        {
            get { return base.HasChanged("inactive"); } 
        }
       
        /// <summary>
        /// 'Parent Entity : 'toolbaritem'.<br />
        /// 'Toolbar Item'.<br />
        /// </summary>
		[XmlIgnore()]
		public Guid? ToolbarItemIdOldValue
        {
			// Previous value as kept by the base tracking; it is null when the field was never
			// set, as well as when it was set to null.
			get { return GetPreviousGuidValue("toolbaritemid"); }
        }
        
        /// <summary>
        /// 'Parent Entity : 'businessobject'.<br />
        /// 'Business Object'.<br />
        /// </summary>
		[XmlIgnore()]
		public Guid? BusinessObjectIdOldValue
        {
			get { return GetPreviousGuidValue("businessobjectid"); }
        }
        
        /// <summary>
        /// 'Parent Entity : 'privilege'.<br />
        /// 'Privilege Name'.<br />
        /// </summary>
		[XmlIgnore()]
		public Guid? PrivilegeIdOldValue
        {
			get { return GetPreviousGuidValue("privilegeid"); }
        }
        
        /// <summary>
        /// 'View Privilege'.<br />
        /// </summary>
		[XmlIgnore()]
		public Int32? ViewPrivilegeIdOldValue
        {
			get { return this.GetPreviousFieldValue<Int32?>("viewprivilegeid"); }
        }
        
        /// <summary>
        /// 'Create Privilege'.<br />
        /// </summary>
		[XmlIgnore()]
		public Int32? CreatePrivilegeIdOldValue
        {
			get { return this.GetPreviousFieldValue<Int32?>("createprivilegeid"); }
        }
        
        /// <summary>
        /// 'Edit Privilege'.<br />
        /// </summary>
		[XmlIgnore()]
		public Int32? EditPrivilegeIdOldValue
        {
			get { return this.GetPreviousFieldValue<Int32?>("editprivilegeid"); }
        }
        
        /// <summary>
        /// 'Delete Privilege'.<br />
        /// </summary>
		[XmlIgnore()]
		public Int32? DeletePrivilegeIdOldValue
        {
			get { return this.GetPreviousFieldValue<Int32?>("deleteprivilegeid"); }
        }
        
        /// <summary>
        /// 'Share Privilege'.<br />
        /// </summary>
		[XmlIgnore()]
		public Int32? SharePrivilegeIdOldValue
        {
			get { return this.GetPreviousFieldValue<Int32?>("shareprivilegeid"); }
        }
        
        /// <summary>
        /// 'Business Object Based'.<br />
        /// </summary>
		[XmlIgnore()]
		public Boolean? BusinessObjectBasedOldValue
        {
			get { return this.GetPreviousFieldValue<Boolean?>("businessobjectbased"); }
        }
        
        /// <summary>
        /// 'Parent Entity : 'product'.<br />
        /// 'Originating Product'.<br />
        /// </summary>
		[XmlIgnore()]
		public Guid? OriginatingProductIdOldValue
        {
			get { return GetPreviousGuidValue("originatingproductid"); }
        }
        
        /// <summary>
        /// 'Inactive'.<br />
        /// </summary>
		[XmlIgnore()]
		public Boolean? InactiveOldValue
        {
			get { return this.GetPreviousFieldValue<Boolean?>("inactive"); }
        }
        
	    /// <summary>
		/// Use this to determine if Attribute 'ToolbarItemId' needs to be serialized
        /// </summary>
        public bool ShouldSerializeToolbarItemId()
        {
            // Serialization of each attribute is skipped while its value is null, so a cleared
            // field is not written out.
            return ToolbarItemId != null;
        }
        
	    /// <summary>
		/// Use this to determine if Attribute 'BusinessObjectId' needs to be serialized
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId != null;
        }
        
	    /// <summary>
		/// Use this to determine if Attribute 'PrivilegeId' needs to be serialized
        /// </summary>
        public bool ShouldSerializePrivilegeId()
        {
            return PrivilegeId != null;
        }
        
	    /// <summary>
		/// Use this to determine if Attribute 'ViewPrivilegeId' needs to be serialized
        /// </summary>
        public bool ShouldSerializeViewPrivilegeId()
        {
            return ViewPrivilegeId != null;
        }
        
	    /// <summary>
		/// Use this to determine if Attribute 'CreatePrivilegeId' needs to be serialized
        /// </summary>
        public bool ShouldSerializeCreatePrivilegeId()
        {
            return CreatePrivilegeId != null;
        }
        
	    /// <summary>
		/// Use this to determine if Attribute 'EditPrivilegeId' needs to be serialized
        /// </summary>
        public bool ShouldSerializeEditPrivilegeId()
        {
            return EditPrivilegeId != null;
        }
        
	    /// <summary>
		/// Use this to determine if Attribute 'DeletePrivilegeId' needs to be serialized
        /// </summary>
        public bool ShouldSerializeDeletePrivilegeId()
        {
            return DeletePrivilegeId != null;
        }
        
	    /// <summary>
		/// Use this to determine if Attribute 'SharePrivilegeId' needs to be serialized
        /// </summary>
        public bool ShouldSerializeSharePrivilegeId()
        {
            return SharePrivilegeId != null;
        }
        
	    /// <summary>
		/// Use this to determine if Attribute 'BusinessObjectBased' needs to be serialized
        /// </summary>
        public bool ShouldSerializeBusinessObjectBased()
        {
            return BusinessObjectBased != null;
        }
        
	    /// <summary>
		/// Use this to determine if Attribute 'OriginatingProductId' needs to be serialized
        /// </summary>
        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId != null;
        }
        
	    /// <summary>
		/// Use this to determine if Attribute 'Inactive' needs to be serialized
        /// </summary>
        public bool ShouldSerializeInactive()
        {
            return Inactive != null;
        }
		
		#endregion
		
		#region Related Entity Properties

        /// <summary>
        /// 'Parent Entity : 'privilege'.<br />
        /// 'Privilege Name'.<br />
        /// </summary>
		[XmlIgnore()]
		[IgnoreDataMember]
		public string PrivilegeIdName
		{
			// The name is kept beside the lookup id under the same column key; the query builders
			// fill it from the aliases ending in _cwname.
			get { return GetReferenceFieldValueName("privilegeid"); }
			set { SetReferenceFieldValueName("privilegeid", value); }
        }
        
        /// <summary>
        /// 'Parent Entity : 'toolbaritem'.<br />
        /// 'Toolbar Item'.<br />
        /// </summary>
		[XmlIgnore()]
		[IgnoreDataMember]
		public string ToolbarItemIdName
		{
			get { return GetReferenceFieldValueName("toolbaritemid"); }
			set { SetReferenceFieldValueName("toolbaritemid", value); }
        }
        
        /// <summary>
        /// 'Parent Entity : 'product'.<br />
        /// 'Originating Product'.<br />
        /// </summary>
		[XmlIgnore()]
		[IgnoreDataMember]
		public string OriginatingProductIdName
		{
			get { return GetReferenceFieldValueName("originatingproductid"); }
			set { SetReferenceFieldValueName("originatingproductid", value); }
        }
        
        /// <summary>
        /// 'Parent Entity : 'businessobject'.<br />
        /// 'Business Object'.<br />
        /// </summary>
		[XmlIgnore()]
		[IgnoreDataMember]
		public string BusinessObjectIdName
		{
			get { return GetReferenceFieldValueName("businessobjectid"); }
			set { SetReferenceFieldValueName("businessobjectid", value); }
        }
        #endregion
		
		#region Related Entity Properties - Meta Data

        /// <summary>
        /// 'Parent Entity : 'privilege'.<br />
        /// 'Privilege Name'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool PrivilegeIdNameHasChanged
        {
		    get { return base.HasReferenceFieldValueNameChanged("privilegeid"); }
        }
        
        /// <summary>
        /// 'Parent Entity : 'toolbaritem'.<br />
        /// 'Toolbar Item'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool ToolbarItemIdNameHasChanged
        {
		    get { return base.HasReferenceFieldValueNameChanged("toolbaritemid"); }
        }
        
        /// <summary>
        /// 'Parent Entity : 'product'.<br />
        /// 'Originating Product'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool OriginatingProductIdNameHasChanged
        {
		    get { return base.HasReferenceFieldValueNameChanged("originatingproductid"); }
        }
        
        /// <summary>
        /// 'Parent Entity : 'businessobject'.<br />
        /// 'Business Object'.<br />
        /// </summary>
		[XmlIgnore()]
		public bool BusinessObjectIdNameHasChanged
        {
		    get { return base.HasReferenceFieldValueNameChanged("businessobjectid"); }
        }
		
		/// <summary>
        /// 'Related Entity 'privilege'.<br />
        /// 'Privilege Name'.<br />
		/// </summary>
		[XmlIgnore()]
		public string PrivilegeIdNameOldValue
        {
		    get { return GetPreviousReferenceFieldValueName("privilegeid"); }
        }
        
        /// <summary>
        /// 'Related Entity 'toolbaritem'.<br />
        /// 'Toolbar Item'.<br />
		/// </summary>
		[XmlIgnore()]
		public string ToolbarItemIdNameOldValue
        {
		    get { return GetPreviousReferenceFieldValueName("toolbaritemid"); }
        }
        
        /// <summary>
        /// 'Related Entity 'product'.<br />
        /// 'Originating Product'.<br />
		/// </summary>
		[XmlIgnore()]
		public string OriginatingProductIdNameOldValue
        {
		    get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
        }
        
        /// <summary>
        /// 'Related Entity 'businessobject'.<br />
        /// 'Business Object'.<br />
		/// </summary>
		[XmlIgnore()]
		public string BusinessObjectIdNameOldValue
        {
		    get { return GetPreviousReferenceFieldValueName("businessobjectid"); }
        }

		#endregion

        #region Methods

        /// <summary>
        /// Get the RetriveByIdQuery
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            //Generated RetriveByIdQuery
            var query = new DataQuery(DatabaseTableName, GetFields())
				{ 
					PrimaryKeyName = DatabasePrimaryKeyName, 
					Filter = new DataFilter(LogicalOperator.And) 
				};
                
			//Include formatted data/related data fields
            if (includeFormattedData)
            {                
                // AddThisTableFields appends the full column list to the GetFields list, so the
                // base columns appear in both; the joined name fields below depend on the
                // relationship aliases added after them.
                query.AddThisTableFields(GetAllFields());
                // Add join to lookup table - privilege
                query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                // Add join to lookup table - toolbaritem
                query.Fields.Add(new DataField("name", "toolbaritemtoolbaritemid", "toolbaritemid_cwname"));
                // Add join to lookup table - systemuser
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                // Add join to lookup table - systemuser
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                // Add join to lookup table - product
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                // Add join to lookup table - businessobject
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                // Each relationship alias must match the table alias used in the DataField lines
                // above, for example privilegeprivilegeid; left joins keep the row when a lookup
                // is null or points to a missing record.
                query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid", false);
                query.AddThisTableRelationship("toolbaritem", "toolbaritemid", "toolbaritemid", JoinOperator.LeftJoin, "toolbaritemtoolbaritemid", false);
                // systemuser is joined twice under different aliases, one for createdby and one
                // for modifiedby, so the two names do not collide.
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
            }
                            
            //Add condition: toolbaritemprivilegeid equal to id
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.EqualTo, id); 
           
            // The primary key condition is added after the joins, in the And filter, so the query
            // returns at most one record.
            return query;
        }        

        /// <summary>
        /// Get general DataQuery object for multiple records retrieval
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {            
            //Generated general query for multiple records retrive
            var query = new DataQuery(DatabaseTableName, GetFields())
				{ 
					PrimaryKeyName = DatabasePrimaryKeyName, 
					Filter = new DataFilter(LogicalOperator.And) 
				};
				            
            // No inactive filter, ordering or paging is applied here, unlike the request based
            // overload.
            return query;
        }
		
		/// <summary>
		/// Builds the list query from a request: inactive records are always excluded, joins are
		/// optional, then ordering, paging and the parent filter are applied in that order.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
            //Generated RetrieveMultipleQuery
            var query = new DataQuery(DatabaseTableName, GetAllFields())
                        {
                            PrimaryKeyName = DatabasePrimaryKeyName,
                            Filter = new DataFilter(LogicalOperator.And)
                        };
            //Active or inactive
            query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.EqualTo, false);
            //Include formatted data/related data fields
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                // Add join to lookup table - privilege
                query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                // Add join to lookup table - toolbaritem
                query.Fields.Add(new DataField("name", "toolbaritemtoolbaritemid", "toolbaritemid_cwname"));
                // Add join to lookup table - systemuser
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                // Add join to lookup table - systemuser
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                // Add join to lookup table - product
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                // Add join to lookup table - businessobject
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                // Same join aliases as RetriveByIdQuery; changing one requires changing its
                // matching DataField alias.
                query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid", false);
                query.AddThisTableRelationship("toolbaritem", "toolbaritemid", "toolbaritemid", JoinOperator.LeftJoin, "toolbaritemtoolbaritemid", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
            }
            // Default order by creation time, replaced below when the request supplies its own
            // sort options.
            query.AddThisTableOrder("createdon", LorvoVia.Foundation.Enums.SortOrder.Ascending);
            //With Pagination feature
            if (request.UsePaging)
            {
                // When UsePaging is true, PageNumber and RecordsPerPage are read with .Value, so
                // both must be set or an InvalidOperationException is thrown.
                query.PageNumber = (request.PageNumber.Value);
                query.RecordsPerPage = (request.RecordsPerPage.Value);
            }
            //With custom sorting
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Custom sorting replaces the default createdon order entirely instead of adding
                // to it.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            //Guarantee consistent sort based on primary key in ties or unspecified sorting scenarios
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
            //Add condition: Get records based on provided parent Id
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                // The parent field name comes from the caller and is placed in the query as a
                // column name, so it is checked as a database object name before use.
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.EqualTo, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {

                // When only a parent id is given, the filter uses the toolbar item column, so the
                // parent is taken to be a toolbar item.
                query.AddThisTableCondition("ToolbarItemId", LorvoVia.Foundation.Enums.ConditionOperatorType.EqualTo, request.ParentId.Value);
            }

            return query;
		}

        /// <summary>
        /// Method OnDeserializing
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            // Deserialization does not run the constructor, so the table and key names passed to
            // the base constructor are set again here.
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        internal override bool IsValidForUpdate(string field)
        {
            // The toolbar item link is fixed after creation; the comparison ignores case, so any
            // casing of the column name is refused for update.
            if (new string[] {
                    "toolbaritemid"
            }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }


            return base.IsValidForUpdate(field);
        }

        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
            // A record cannot be created without a non-empty toolbar item id; base validation runs
            // first.
            ParameterHandler.ThrowIfGuidEmpty(ToolbarItemId, nameof(ToolbarItemId), "Validation");
        }

        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
        }
        
        #endregion

    }
}

#pragma warning restore 1591
