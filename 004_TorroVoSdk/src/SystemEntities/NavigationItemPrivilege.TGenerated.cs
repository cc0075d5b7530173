/*
 * Maps the navigation item privilege table to a typed record and builds the data queries that read
 * it. NavigationItemPrivilegeProperties exposes the table, key, column and alias names plus length
 * limits. NavigationItemPrivilegeRecord stores each field under its column name in the
 * BusinessData base and layers typed getters and setters, change flags, previous values and lookup
 * display names over that storage. RetriveByIdQuery and RetrieveMultipleQuery turn the record's
 * column lists into DataQuery objects, optionally left-joining the referenced tables to fetch
 * display names. The validation overrides require a navigation item on create and exclude it from
 * the fields valid for update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;


namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The record class repeats the table and key names as consts, while OnDeserializing reads them
    /// from here, so both copies must hold the same strings.
    /// </summary>
    public static class NavigationItemPrivilegeProperties
    {
        public static readonly string DatabaseTableName = "navigationitemprivilege";
        public static readonly string DatabasePrimaryKeyName = "navigationitemprivilegeid";
        /// <summary>
        /// PrimaryFieldName is the navigationitemid lookup column, the same value as
        /// NavigationItemId, not a text column of this table.
        /// </summary>
        public static readonly string PrimaryFieldName = "navigationitemid";
		public static readonly string BusinessObjectId = "businessobjectid";
		public static readonly string PrivilegeId = "privilegeid";
		public static readonly string BusinessObjectBased = "businessobjectbased";
		public static readonly string ViewPrivilegeId = "viewprivilegeid";
		public static readonly string CreatePrivilegeId = "createprivilegeid";
		public static readonly string EditPrivilegeId = "editprivilegeid";
		public static readonly string DeletePrivilegeId = "deleteprivilegeid";
		public static readonly string SharePrivilegeId = "shareprivilegeid";
		public static readonly string NavigationItemId = "navigationitemid";
		public static readonly string OriginatingProductId = "originatingproductid";
		/// <summary>
		/// Each alias equals the one the record's formatted queries give a joined display name,
		/// e.g. navigationitemid_cwname carries navigationitem.uniquename and
		/// businessobjectid_cwname carries businessobject.propercasename.
		/// </summary>
		public static readonly string NavigationItemIdName = "navigationitemid_cwname";
		public static readonly string PrivilegeIdName = "privilegeid_cwname";
		public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
		public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
		/// <summary>
		/// Limits apply to the display-name aliases only; the id and privilege columns are Guid or
		/// int and have none.
		/// </summary>
		public static readonly int BusinessObjectIdName_MaxLength = 128;
		public static readonly int NavigationItemIdName_MaxLength = 100;
		public static readonly int PrivilegeIdName_MaxLength = 200;
		public static readonly int OriginatingProductIdName_MaxLength = 200;
	}

	/// <summary>
	/// [Serializable] and [DataContract] make the record usable by both serializer families, while
	/// every typed property is [IgnoreDataMember], so the data-contract serializer skips these
	/// wrappers.
	/// </summary>
	[Serializable]
    [DataContract]
    public class NavigationItemPrivilegeRecord: BusinessData
    {
		/// <summary>
		/// Passed to the base constructor and used as the query table and key name in every query
		/// built below.
		/// </summary>
		public const string DatabaseTableName = "navigationitemprivilege";
		public const string DatabasePrimaryKeyName = "navigationitemprivilegeid";

		/// <summary>
		/// Short column list: the primary key plus eleven data columns including inactive, without
		/// the createdby, createdon, modifiedby and modifiedon audit columns.
		/// </summary>
		private string[] GetFields()
		{
			return new string[] { DatabasePrimaryKeyName,"businessobjectbased","businessobjectid","createprivilegeid","deleteprivilegeid","editprivilegeid","inactive","navigationitemid","originatingproductid","privilegeid","shareprivilegeid","viewprivilegeid" };
		}
		/// <summary>
		/// Full column list of sixteen names: the same eleven data columns, the key and the four
		/// audit columns; it is used for formatted single-record reads and always for
		/// RetrieveMultipleQuery.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[] { "businessobjectbased","businessobjectid","createdby","createdon","createprivilegeid","deleteprivilegeid","editprivilegeid","inactive","modifiedby","modifiedon","navigationitemid",DatabasePrimaryKeyName,"originatingproductid","privilegeid","shareprivilegeid","viewprivilegeid" };
		}

		#region Constructors
		/// <summary>
		/// Hands the table and key names to the base; data-contract deserialization skips this
		/// constructor, which is why OnDeserializing sets the same names.
		/// </summary>
		public 	NavigationItemPrivilegeRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#endregion Constructors

		#region Properties
		
		/// <summary>
		/// Each typed property reads its column through a base helper, GetGuidValue or
		/// GetFieldValue&lt;T&gt;, and writes it through the indexer keyed by the same column name
		/// that appears in GetFields.
		/// </summary>
		[IgnoreDataMember]
		public Guid?	BusinessObjectId
		{
			get { return GetGuidValue("businessobjectid"); }
			set { this["businessobjectid"] = value; }
		}
		[IgnoreDataMember]
		public Guid?	PrivilegeId
		{
			get { return GetGuidValue("privilegeid"); }
			set { this["privilegeid"] = value; }
		}
		[IgnoreDataMember]
		public bool?	BusinessObjectBased
		{
			get { return GetFieldValue<Nullable<bool>>("businessobjectbased"); }
			set { this["businessobjectbased"] = value; }
		}
        /// <summary>
        /// The five privilege columns are int? rather than Guid?, so they are read with
        /// GetFieldValue&lt;int?&gt; instead of GetGuidValue.
        /// </summary>
        [IgnoreDataMember]
        public int? ViewPrivilegeId
        {
            get { return GetFieldValue<Nullable<int>>("viewprivilegeid"); }
            set { this["viewprivilegeid"] = value; }
        }
        [IgnoreDataMember]
        public int? CreatePrivilegeId
        {
            get { return GetFieldValue<Nullable<int>>("createprivilegeid"); }
            set { this["createprivilegeid"] = value; }
        }
        [IgnoreDataMember]
        public int? EditPrivilegeId
        {
            get { return GetFieldValue<Nullable<int>>("editprivilegeid"); }
            set { this["editprivilegeid"] = value; }
        }
        [IgnoreDataMember]
        public int? DeletePrivilegeId
        {
            get { return GetFieldValue<Nullable<int>>("deleteprivilegeid"); }
            set { this["deleteprivilegeid"] = value; }
        }
        [IgnoreDataMember]
        public int? SharePrivilegeId
        {
            get { return GetFieldValue<Nullable<int>>("shareprivilegeid"); }
            set { this["shareprivilegeid"] = value; }
        }
        [IgnoreDataMember]
		public Guid?	NavigationItemId
		{
			get { return GetGuidValue("navigationitemid"); }
			set { this["navigationitemid"] = value; }
		}
		[IgnoreDataMember]
		public Guid?	OriginatingProductId
		{
			get { return GetGuidValue("originatingproductid"); }
			set { this["originatingproductid"] = value; }
		}
		/// <summary>
		/// Inactive has no constant in NavigationItemPrivilegeProperties; RetrieveMultipleQuery
		/// keeps only rows where this column is false.
		/// </summary>
		[IgnoreDataMember]
		public bool?	Inactive
		{
			get { return GetFieldValue<Nullable<bool>>("inactive"); }
			set { this["inactive"] = value; }
		}
        #endregion Properties
        
        #region Property Changes

        /// <summary>
        /// Change flags ask the base, by column name, whether the field has changed; [XmlIgnore]
        /// keeps these computed values out of XML output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public bool BusinessObjectIdHasChanged
		{
			get { return HasChanged("businessobjectid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool PrivilegeIdHasChanged
		{
			get { return HasChanged("privilegeid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool BusinessObjectBasedHasChanged
		{
			get { return HasChanged("businessobjectbased"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool ViewPrivilegeIdHasChanged
		{
			get { return HasChanged("viewprivilegeid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool CreatePrivilegeIdHasChanged
		{
			get { return HasChanged("createprivilegeid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool EditPrivilegeIdHasChanged
		{
			get { return HasChanged("editprivilegeid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool DeletePrivilegeIdHasChanged
		{
			get { return HasChanged("deleteprivilegeid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool SharePrivilegeIdHasChanged
		{
			get { return HasChanged("shareprivilegeid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool NavigationItemIdHasChanged
		{
			get { return HasChanged("navigationitemid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool OriginatingProductIdHasChanged
		{
			get { return HasChanged("originatingproductid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}

        #endregion Property Changes
        
        #region Old Values

        /// <summary>
        /// Previous values use the same typed reads as the current getters, GetPreviousGuidValue
        /// for Guid columns and GetPreviousFieldValue&lt;T&gt; for the bool and int columns.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public Guid? BusinessObjectIdOldValue 
		{ 
			get { return GetPreviousGuidValue("businessobjectid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public Guid? PrivilegeIdOldValue 
		{ 
			get { return GetPreviousGuidValue("privilegeid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool? BusinessObjectBasedOldValue 
		{ 
			get { return GetPreviousFieldValue<Nullable<bool>>("businessobjectbased"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public int? ViewPrivilegeIdOldValue 
		{ 
			get { return GetPreviousFieldValue<Nullable<int>>("viewprivilegeid"); }
		}
        [System.Xml.Serialization.XmlIgnore]
		public int? CreatePrivilegeIdOldValue 
		{ 
			get { return GetPreviousFieldValue<Nullable<int>>("createprivilegeid"); }
		}
        [System.Xml.Serialization.XmlIgnore]
		public int? EditPrivilegeIdOldValue 
		{ 
			get { return GetPreviousFieldValue<Nullable<int>>("editprivilegeid"); }
		}
        [System.Xml.Serialization.XmlIgnore]
		public int? DeletePrivilegeIdOldValue 
		{ 
			get { return GetPreviousFieldValue<Nullable<int>>("deleteprivilegeid"); }
		}
        [System.Xml.Serialization.XmlIgnore]
		public int? SharePrivilegeIdOldValue 
		{ 
			get { return GetPreviousFieldValue<Nullable<int>>("shareprivilegeid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public Guid? NavigationItemIdOldValue 
		{ 
			get { return GetPreviousGuidValue("navigationitemid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public Guid? OriginatingProductIdOldValue 
		{ 
			get { return GetPreviousGuidValue("originatingproductid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool? InactiveOldValue 
		{ 
			get { return GetPreviousFieldValue<Nullable<bool>>("inactive"); }
		}
        #endregion Old Values
	
        #region ShouldSerialize Value Properties
        // Used to determine if a value has been set for the property which is a 
        //  nullable value type 
		public bool ShouldSerializeBusinessObjectId()
		{
			// The method name follows the ShouldSerialize{Property} convention that XmlSerializer
			// recognizes, so a null BusinessObjectId is omitted from XML instead of written as an
			// empty element.
			return BusinessObjectId.HasValue;	 
		}
		public bool ShouldSerializePrivilegeId()
		{
			return PrivilegeId.HasValue;	 
		}
		public bool ShouldSerializeBusinessObjectBased()
		{
			return BusinessObjectBased.HasValue;	 
		}
		public bool ShouldSerializeViewPrivilegeId()
		{
			return ViewPrivilegeId.HasValue;	 
		}
        public bool ShouldSerializeCreatePrivilegeId()
        {
            return CreatePrivilegeId.HasValue;
        }
        public bool ShouldSerializeEditPrivilegeId()
        {
            return EditPrivilegeId.HasValue;
        }
        public bool ShouldSerializeDeletePrivilegeId()
        {
            return DeletePrivilegeId.HasValue;
        }
        public bool ShouldSerializeSharePrivilegeId()
        {
            return SharePrivilegeId.HasValue;
        }
        public bool ShouldSerializeNavigationItemId()
		{
			return NavigationItemId.HasValue;	 
		}
		public bool ShouldSerializeOriginatingProductId()
		{
			return OriginatingProductId.HasValue;	 
		}
		public bool ShouldSerializeInactive()
		{
			return Inactive.HasValue;	 
		}
        #endregion ShouldSerialize Value Properties
        
        #region ReferenceName Value Properties
        
        /// <summary>
        /// Display names are stored by the base beside the lookup value, keyed by the lookup
        /// column; the formatted queries fetch them under the matching "_cwname" aliases, and both
        /// serializers ignore them here.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
		public string NavigationItemIdName
		{
			get { return GetReferenceFieldValueName("navigationitemid"); }
			set { SetReferenceFieldValueName("navigationitemid", value); }
		}
		[System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
		public string PrivilegeIdName
		{
			get { return GetReferenceFieldValueName("privilegeid"); }
			set { SetReferenceFieldValueName("privilegeid", value); }
		}
		[System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
		public string OriginatingProductIdName
		{
			get { return GetReferenceFieldValueName("originatingproductid"); }
			set { SetReferenceFieldValueName("originatingproductid", value); }
		}
		[System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
		public string BusinessObjectIdName
		{
			get { return GetReferenceFieldValueName("businessobjectid"); }
			set { SetReferenceFieldValueName("businessobjectid", value); }
		}
        #endregion ReferenceName Value Properties
        
        #region ReferenceName Change Properties

        /// <summary>
        /// Reports through the base whether the stored display name for navigationitemid has
        /// changed, independently of NavigationItemIdHasChanged on the id itself.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public bool NavigationItemIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("navigationitemid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool PrivilegeIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("privilegeid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool OriginatingProductIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool BusinessObjectIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("businessobjectid"); }
		}

        #endregion ReferenceName Change Properties
        
        #region Reference Name Old Values

        /// <summary>
        /// Previous display names come from the base by lookup column, like the previous ids above.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public string NavigationItemIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("navigationitemid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public string PrivilegeIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("privilegeid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public string OriginatingProductIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
		}
		[System.Xml.Serialization.XmlIgnore]
		public string BusinessObjectIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("businessobjectid"); }
		}
        #endregion Reference Name Old Values
                
        #region Retrieve By Id Query
		/// <summary>
		/// Builds a query for one record by primary key; with includeFormattedData it also returns
		/// audit columns and the display name of each lookup.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// Starts from the short field list with an empty AND filter, so the key condition
			// added at the end is the only filter.
			DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

			// Each DataField's second argument is a join alias that must equal the last argument
			// of its AddThisTableRelationship call, e.g. "privilegeprivilegeid" joins privilege on
			// privilegeid and returns privilege.name as privilegeid_cwname.
			if (includeFormattedData)
			{
                query.AddThisTableFields(GetAllFields());
				//Add other required fields
				// Reference
				query.Fields.Add(new DataField("uniquename", "navigationitemnavigationitemid", "navigationitemid_cwname"));
				query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
				// systemuser is joined twice under separate aliases so that created-by and
				// modified-by each get their own fullname.
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));

				// Left joins keep the row when a lookup is null or has no matching target; that
				// display name then comes back null instead of the record being dropped.
				query.AddThisTableRelationship("navigationitem", "navigationitemid", "navigationitemid", JoinOperator.LeftJoin, "navigationitemnavigationitemid");
				query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid");
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");

			}
			// No inactive condition is added here, unlike RetrieveMultipleQuery, so an inactive
			// record can still be fetched by its id.
			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
			return query;
		}
		#endregion Retrieve By Id Query

		#region Retrieve Multiple Query
		public override DataQuery RetriveMultipleQuery()
		{
			// Bare query with the short field list and an empty AND filter: no inactive filter,
			// ordering, paging or joins.
			DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
			return query;
		}

		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			// Always selects the full field list, audit columns included, then adds the inactive =
			// false condition so only active rows are listed.
			DataQuery query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

			// Active Records
			query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
			
			// Add the Formatted Data
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				//Add other required fields

				// Reference
				query.Fields.Add(new DataField("uniquename", "navigationitemnavigationitemid", "navigationitemid_cwname"));
				// A null IncludeFormattedData counts as false through GetValueOrDefault; these six
				// display fields and joins copy the by-id query, so a change to one alias set must
				// be mirrored in the other.
				query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));

				query.AddThisTableRelationship("navigationitem", "navigationitemid", "navigationitemid", JoinOperator.LeftJoin, "navigationitemnavigationitemid");
				query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid");
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");

			}

			//Apply Order
			query.AddThisTableOrder("createdon");

			//Apply Paging
			if (request.UsePaging)
			{
				// Both values are read with .Value, so a request with UsePaging set must supply
				// PageNumber and RecordsPerPage, or reading an empty nullable throws.
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			//Apply Sorting if provided
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				// Caller sort options replace the default createdon ordering entirely rather than
				// being placed ahead of it.
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

			// The primary key is appended last in every case as a tie-breaker, e.g. two rows with
			// the same createdon always come back in key order, so consecutive pages neither
			// repeat nor skip them.
			query.AddThisTableOrder(query.PrimaryKeyName);

			//Apply Parent Filter if provided
			if (request.ParentIdFieldName.IsNotEmpty())
			{
				if (request.ParentId != null)
				{
					// The field name is checked only when it is about to be used, since it goes
					// into the query as a column name rather than a value; a named field with a
					// null ParentId adds no condition and no check.
					ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
					query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId);
				}
				// Returning here keeps an explicit parent field from also reaching the fallback,
				// which filters a non-null ParentId on NavigationItemId when no field name is
				// given.
				return query;
			}
			else
			{
				//Support for backwards compatibility
				if (request.ParentId != null)
					query.AddThisTableCondition(@"NavigationItemId", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId);
			}

			return query;
		}
		#endregion Retrieve Multiple Query
		

		#region Events
		/// <summary>
		/// Data-contract deserialization creates the object without running its constructor, so the
		/// table and key names the constructor would pass to the base are set here instead.
		/// </summary>
		[OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = NavigationItemPrivilegeProperties.DatabaseTableName;
            this.PrimaryKeyName = NavigationItemPrivilegeProperties.DatabasePrimaryKeyName;
        }
        /// <summary>
        /// Matches navigationitemid case-insensitively, so "NavigationItemId" is rejected too,
        /// keeping the parent link set at create out of updates; every other field falls through to
        /// the base rules.
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {

            if (new string[] { "navigationitemid" }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
                return false;

            return base.IsValidForUpdate(field);
        }

        /// <summary>
        /// Runs the base checks first, then raises through ThrowIfGuidEmpty for a NavigationItemId
        /// the handler deems empty, so no privilege is created without its navigation item.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();

            ParameterHandler.ThrowIfGuidEmpty(NavigationItemId, "NavigationItemId", "Validation");
        }

        /// <summary>
        /// Adds no checks of its own; the fixed navigationitemid is handled field by field in
        /// IsValidForUpdate instead.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
        }
        #endregion Events
	}
}
