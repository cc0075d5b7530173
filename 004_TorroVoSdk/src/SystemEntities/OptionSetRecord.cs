#pragma warning disable 1591

namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using LorvoVia.Foundation.Exceptions;
	using LorvoVia.Foundation.Extensions;
	using TorroVo.Sdk.Query;
	using LorvoVia.Foundation.Enums;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.ServiceRequest;

	/// <summary>
	/// 'OptionSet'.<br />
	/// Stores a list of options for a particular purpose. Options can then be selected from the data in this object by users or by the system for specific fields and purposes.
	/// </summary>
	[Serializable()]
	[DataContract()]
	public class OptionSetRecord : BusinessData 
	{
	    public const string DatabaseTableName = "optionset";

        public const string DatabasePrimaryKeyName = "optionsetid";

        /// <summary>
        /// Unlike the entity's list, this leaves out optionsetvaluesjson, so by-id and plain
        /// multiple queries do not load the options JSON.
        /// </summary>
        private string[] GetFields()
	    {
	        return new string[]{
				DatabasePrimaryKeyName,
				"businessmoduleid",
				"canbecustomized",
				"description",
				"fieldname",
				"inactive",
				"name",
				"orderbytext",
				"originatingproductid",
				"tablename"};
	    }

	    /// <summary>
	    /// Also leaves out optionsetvaluesjson, so records loaded through the request query hold no
	    /// options JSON.
	    /// </summary>
	    private string[] GetAllFields()
	    {
	        return new string[]{
				"businessmoduleid",
				"canbecustomized",
				"createdby",
				"createdon",
				"description",
				"fieldname",
				"inactive",
				"modifiedby",
				"modifiedon",
				"name",
				"optionsetid",
				"orderbytext",
				"originatingproductid",
				"tablename"};
	    }

        public OptionSetRecord() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Attributes

        /// <summary>
        /// The typed properties read and write the record's field dictionary, so setting one goes
        /// through the indexer and feeds the change tracking that HasChanged and the OldValue
        /// getters rely on.
        /// </summary>
        [IgnoreDataMember]
        public string Name 
        {
            get
            {
                return GetFieldValue<System.String>("name");
            }
            set
            {
                this["name"] = value;
            }
        }

        [IgnoreDataMember]
        public string Description 
        {
            get
            {
                return GetFieldValue<System.String>("description");
            }
            set
            {
                this["description"] = value;
            }
        }

        [IgnoreDataMember]
        public Boolean? OrderByText 
        {
            get
            {
                return GetFieldValue<System.Boolean?>("orderbytext");
            }
            set
            {
                this["orderbytext"] = value;
            }
        }

        /// <summary>
        /// Guid reads go through GetGuidValue rather than the generic getter, so the id is always
        /// handed back as a nullable Guid.
        /// </summary>
        [IgnoreDataMember]
        public Guid? OriginatingProductId 
        {
            get
            {
                return GetGuidValue("originatingproductid");
            }
            set
            {
                this["originatingproductid"] = value;
            }
        }

        [IgnoreDataMember]
        public Boolean? CanBeCustomized 
        {
            get
            {
                return GetFieldValue<System.Boolean?>("canbecustomized");
            }
            set
            {
                this["canbecustomized"] = value;
            }
        }

        [IgnoreDataMember]
        public string TableName 
        {
            get
            {
                return GetFieldValue<System.String>("tablename");
            }
            set
            {
                this["tablename"] = value;
            }
        }

        [IgnoreDataMember]
        public string FieldName 
        {
            get
            {
                return GetFieldValue<System.String>("fieldname");
            }
            set
            {
                this["fieldname"] = value;
            }
        }

        [IgnoreDataMember]
        public Boolean? Inactive 
        {
            get
            {
                return GetFieldValue<System.Boolean?>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }

        [IgnoreDataMember]
        public Guid? BusinessModuleId 
        {
            get
            {
                return GetGuidValue("businessmoduleid");
            }
            set
            {
                this["businessmoduleid"] = value;
            }
        }

        [XmlIgnore()]
        [IgnoreDataMember]
        public string OptionSetValuesJson 
        {
            get
            {
                return GetFieldValue<System.String>("optionsetvaluesjson");
            }
            set
            {
                this["optionsetvaluesjson"] = value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns true if the 'Name' attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public bool NameHasChanged
        {
            get
            {
                return HasChanged("name");
            }
        }

        /// <summary>
        /// Returns true if the 'Description' attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public bool DescriptionHasChanged
        {
            get
            {
                return HasChanged("description");
            }
        }

        /// <summary>
        /// Returns true if the 'OrderByText' attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public bool OrderByTextHasChanged
        {
            get
            {
                return HasChanged("orderbytext");
            }
        }

        /// <summary>
        /// Returns true if the 'OriginatingProductId' attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public bool OriginatingProductIdHasChanged
        {
            get
            {
                return HasChanged("originatingproductid");
            }
        }

        /// <summary>
        /// Returns true if the 'CanBeCustomized' attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public bool CanBeCustomizedHasChanged
        {
            get
            {
                return HasChanged("canbecustomized");
            }
        }

        /// <summary>
        /// Returns true if the 'TableName' attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public bool TableNameHasChanged
        {
            get
            {
                return HasChanged("tablename");
            }
        }

        /// <summary>
        /// Returns true if the 'FieldName' attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public bool FieldNameHasChanged
        {
            get
            {
                return HasChanged("fieldname");
            }
        }

        /// <summary>
        /// Returns true if the 'Inactive' attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public bool InactiveHasChanged
        {
            get
            {
                return HasChanged("inactive");
            }
        }

        /// <summary>
        /// Returns true if the 'BusinessModuleId' attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public bool BusinessModuleIdHasChanged
        {
            get
            {
                return HasChanged("businessmoduleid");
            }
        }

        /// <summary>
        /// Returns true if the 'OptionSetValuesJson' attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public bool OptionSetValuesJsonHasChanged
        {
            get
            {
                return HasChanged("optionsetvaluesjson");
            }
        }

        /// <summary>
        /// Returns the original value of the 'Name' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public string NameOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.String>("name");
            }
        }

        /// <summary>
        /// Returns the original value of the 'Description' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public string DescriptionOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.String>("description");
            }
        }

        /// <summary>
        /// Returns the original value of the 'OrderByText' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public Boolean? OrderByTextOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Boolean?>("orderbytext");
            }
        }

        /// <summary>
        /// Returns the original value of the 'OriginatingProductId' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public Guid? OriginatingProductIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("originatingproductid");
            }
        }

        /// <summary>
        /// Returns the original value of the 'CanBeCustomized' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public Boolean? CanBeCustomizedOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Boolean?>("canbecustomized");
            }
        }

        /// <summary>
        /// Returns the original value of the 'TableName' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public string TableNameOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.String>("tablename");
            }
        }

        /// <summary>
        /// Returns the original value of the 'FieldName' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public string FieldNameOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.String>("fieldname");
            }
        }

        /// <summary>
        /// Returns the original value of the 'Inactive' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public Boolean? InactiveOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.Boolean?>("inactive");
            }
        }

        /// <summary>
        /// Returns the original value of the 'BusinessModuleId' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public Guid? BusinessModuleIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("businessmoduleid");
            }
        }

        /// <summary>
        /// Returns the original value of the 'OptionSetValuesJson' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public string OptionSetValuesJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<System.String>("optionsetvaluesjson");
            }
        }

        /// <summary>
        /// 'DataObject' Helper -- Returns true if (the object's) 'OrderByText' has a value.
        /// </summary>
        public bool ShouldSerializeOrderByText()
        {
            return OrderByText != null;
        }

        /// <summary>
        /// 'DataObject' Helper -- Returns true if (the object's) 'OriginatingProductId' has a value.
        /// </summary>
        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId != null;
        }

        /// <summary>
        /// 'DataObject' Helper -- Returns true if (the object's) 'CanBeCustomized' has a value.
        /// </summary>
        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized != null;
        }

        /// <summary>
        /// 'DataObject' Helper -- Returns true if (the object's) 'Inactive' has a value.
        /// </summary>
        public bool ShouldSerializeInactive()
        {
            return Inactive != null;
        }

        /// <summary>
        /// 'DataObject' Helper -- Returns true if (the object's) 'BusinessModuleId' has a value.
        /// </summary>
        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId != null;
        }

        #endregion

        #region Formatted Properties

        #region Getters

        /// <summary>
        /// Gets the (formatted) value of the 'OriginatingProductId' attribute.
        /// </summary>
        [XmlIgnore()]
        [IgnoreDataMember]
        public string OriginatingProductIdName
        {
            // The display name lives beside the id in the record, keyed by the id column; setting
            // it does not change the id itself.
            get
            {
                return GetReferenceFieldValueName("originatingproductid");
            }
            set
            {
                SetReferenceFieldValueName("originatingproductid", value);
            }
        }

        /// <summary>
        /// Gets the (formatted) value of the 'BusinessModuleId' attribute.
        /// </summary>
        [XmlIgnore()]
        [IgnoreDataMember]
        public string BusinessModuleIdName
        {
            get
            {
                return GetReferenceFieldValueName("businessmoduleid");
            }
            set
            {
                SetReferenceFieldValueName("businessmoduleid", value);
            }
        }

        #endregion

        #region Has_Changed_Getters

        /// <summary>
        /// Returns true if the formatted value for 'OriginatingProductId' attribute has changed.
        /// </summary>
        [XmlIgnore()]
        public bool OriginatingProductIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("originatingproductid");
            }
        }

        /// <summary>
        /// Returns true if the formatted value for 'BusinessModuleId' attribute has changed.
        /// </summary>
        [XmlIgnore()]
        public bool BusinessModuleIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("businessmoduleid");
            }
        }

        #endregion

        #region Old_Value_Getters

        /// <summary>
        /// Returns the original formatted value of the 'OriginatingProductId' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public string OriginatingProductIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("originatingproductid");
            }
        }

        /// <summary>
        /// Returns the original formatted value of the 'BusinessModuleId' attribute as it was when it was retrieved.
        /// </summary>
        [XmlIgnore()]
        public string BusinessModuleIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("businessmoduleid");
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// With formatted data, the full column list is added on top of the basic one along with
        /// the user, product and module joins that supply the _cwname display columns.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);

			if(includeFormattedData == true)
            {
				query.AddThisTableFields(GetAllFields());
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
            }
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Plain query with no condition or order: it returns every row in storage order, inactive
        /// ones included.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;

            query.Filter = new DataFilter(LogicalOperator.And);
            return query;
        }

        /// <summary>
        /// Unlike the entity version, this always leaves out inactive rows (and rows with a null
        /// inactive), whatever the request says. Ordering, paging and search otherwise follow the
        /// entity version.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);

            query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            if(request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
            }
            query.AddThisTableOrder("name");

			if(request.UsePaging == true)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			
			if(request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// The primary key goes after any caller sort, so paging stays stable even when sort
			// values repeat.
			query.AddThisTableOrder(query.PrimaryKeyName);
            if (request.SearchBy.IsNotEmpty())
            {
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.BeginsWith, request.SearchBy);
            }
            return query;
        }

        /// <summary>
        /// Deserialisation does not run the constructor, so the table and key names it would set
        /// are restored here.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

	    # region Validators

		/// <summary>
		/// Name is required only on create. The length checks run first, so a name that is too long
		/// fails before the empty check.
		/// </summary>
		internal override void ValidateForCreate()
		{
			base.ValidateForCreate();
			ValidateFields();
			ParameterHandler.ThrowIfEmpty(this.Name, "Name", "Validation");
		}
		
		/// <summary>
		/// Updates check lengths only, so a present but empty Name is accepted at this level.
		/// </summary>
		internal override void ValidateForUpdate()
		{
			base.ValidateForUpdate();
			ValidateFields();
		}		
		
		private void ValidateFields()
		{
		    // Each limit applies only when the field is present, so a partial update that leaves
		    // out Name or Description skips its check. The lookup uses "Name" with a capital
		    // letter, while values are stored under "name".
		    if (this.Contains("Name")) { ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", OptionSetProperties.Name_MaxLength); }
		    if (this.Contains("Description")) { ParameterHandler.ThrowIfMaxLengthExceed(this.Description, "Description", "Validation", OptionSetProperties.Description_MaxLength); }
		}
		
		#endregion	
    }
}
#pragma warning restore 1591
