namespace TorroVo.Sdk.SystemEntities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    using LorvoVia.Foundation.Enums;

    /// <summary>
    /// Record for the businessobjectfunction table, which links a function to a business object and
    /// one of its fields. It uses the same field store, query building and validation pattern as
    /// the query record.
    /// </summary>
    [DataContract]
    [Serializable]
    public class BusinessObjectFunctionRecord : BusinessData
    {
        public const string DatabaseTableName = "businessobjectfunction";
        public const string DatabasePrimaryKeyName = "businessobjectfunctionid";

        /// <summary>
        /// The plain column set, without the audit columns. It is used for plain fetches by id and
        /// for RetriveMultipleQuery.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {
                DatabasePrimaryKeyName,
                "businessobjectfieldid",
                "businessobjectid",
                "canbecustomized",
                "functionname",
                "originatingproductid",
                "systemcreated"
            };
        }

        /// <summary>
        /// The full column set, adding createdby, createdon, modifiedby and modifiedon. It is
        /// always used by RetrieveMultipleQuery.
        /// </summary>
        private string[] GetAllFields() 
		{
			return new string[]
			{
				"businessobjectfieldid",
				DatabasePrimaryKeyName,
				"businessobjectid",
				"canbecustomized",
				"createdby",
				"createdon",
				"functionname",
				"modifiedby",
				"modifiedon",
				"originatingproductid",
				"systemcreated"
			};
        }

        #region "Constructors"
        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessObjectFunctionRecord" /> class.
        /// </summary>
        public BusinessObjectFunctionRecord() 
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion //End of Constructors

        #region "Properties"
        /// <summary>
        /// Gets or sets the value of BusinessObjectId
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectId
        {
            get { return GetGuidValue("businessobjectid"); }
            set { this["businessobjectid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of FunctionName
        /// </summary>
        [IgnoreDataMember]
        public string FunctionName
        {
            // FunctionName is used as a database object name. ValidateFields enforces that, and
            // IsValidForUpdate keeps it fixed after creation.
            get { return GetFieldValue<string>("functionname"); }
            set { this["functionname"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of SystemCreated
        /// </summary>
        [IgnoreDataMember]
        public bool? SystemCreated
        {
            get { return GetFieldValue<bool?>("systemcreated"); }
            set { this["systemcreated"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of CanBeCustomized
        /// </summary>
        [IgnoreDataMember]
        public bool? CanBeCustomized
        {
            get { return GetFieldValue<bool?>("canbecustomized"); }
            set { this["canbecustomized"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of BusinessObjectFieldId
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectFieldId
        {
            get { return GetGuidValue("businessobjectfieldid"); }
            set { this["businessobjectfieldid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of OriginatingProductId
        /// </summary>
        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            get { return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }

        /// <summary>
        /// Boolean property represeting if BusinessObjectId has changed
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectIdHasChanged
        {
            get { return HasChanged("businessobjectid"); }
        }

        /// <summary>
        /// Boolean property represeting if FunctionName has changed
        /// </summary>
        [XmlIgnore]
        public bool FunctionNameHasChanged
        {
            get { return HasChanged("functionname"); }
        }

        /// <summary>
        /// Boolean property represeting if SystemCreated has changed
        /// </summary>
        [XmlIgnore]
        public bool SystemCreatedHasChanged
        {
            get { return HasChanged("systemcreated"); }
        }

        /// <summary>
        /// Boolean property represeting if CanBeCustomized has changed
        /// </summary>
        [XmlIgnore]
        public bool CanBeCustomizedHasChanged
        {
            get { return HasChanged("canbecustomized"); }
        }

        /// <summary>
        /// Boolean property represeting if BusinessObjectFieldId has changed
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectFieldIdHasChanged
        {
            get { return HasChanged("businessobjectfieldid"); }
        }

        /// <summary>
        /// Boolean property represeting if OriginatingProductId has changed
        /// </summary>
        [XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get { return HasChanged("originatingproductid"); }
        }

        /// <summary>
        /// Gets the previous database value of BusinessObjectId
        /// </summary>
        [XmlIgnore]
        public Guid? BusinessObjectIdOldValue
        {
            get { return GetPreviousGuidValue("businessobjectid"); }
        }

        /// <summary>
        /// Gets the previous database value of FunctionName
        /// </summary>
        [XmlIgnore]
        public string FunctionNameOldValue
        {
            get { return GetPreviousFieldValue<string>("functionname"); }
        }

        /// <summary>
        /// Gets the previous database value of SystemCreated
        /// </summary>
        [XmlIgnore]
        public bool? SystemCreatedOldValue
        {
            get { return GetPreviousFieldValue<bool?>("systemcreated"); }
        }

        /// <summary>
        /// Gets the previous database value of CanBeCustomized
        /// </summary>
        [XmlIgnore]
        public bool? CanBeCustomizedOldValue
        {
            get { return GetPreviousFieldValue<bool?>("canbecustomized"); }
        }

        /// <summary>
        /// Gets the previous database value of BusinessObjectFieldId
        /// </summary>
        [XmlIgnore]
        public Guid? BusinessObjectFieldIdOldValue
        {
            get { return GetPreviousGuidValue("businessobjectfieldid"); }
        }

        /// <summary>
        /// Gets the previous database value of OriginatingProductId
        /// </summary>
        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get { return GetPreviousGuidValue("originatingproductid"); }
        }

        /// <summary>
        /// XmlSerializer writes BusinessObjectId only when it is non-null. The ShouldSerialize
        /// methods below follow the same rule for their own nullable properties.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId != null;
        }

        public bool ShouldSerializeSystemCreated()
        {
            return SystemCreated != null;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized != null;
        }

        public bool ShouldSerializeBusinessObjectFieldId()
        {
            return BusinessObjectFieldId != null;
        }

        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId != null;
        }
        #endregion //End of Properties

        #region "Reference Field Properties"

		/// <summary>
        /// Gets or sets the value of BusinessObjectId
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
		public string BusinessObjectIdName 
        {
            // This display name is stored apart from the BusinessObjectId Guid, and changing one
            // does not change the other.
            get { return GetReferenceFieldValueName("businessobjectid"); }
            set { SetReferenceFieldValueName("businessobjectid", value); }
        }

		/// <summary>
        /// Gets or sets the value of OriginatingProductId
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
		public string OriginatingProductIdName 
        {
            get { return GetReferenceFieldValueName("originatingproductid"); }
            set { SetReferenceFieldValueName("originatingproductid", value); }
        }

        /// <summary>
        /// Gets or sets the value of BusinessObjectFieldId
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
		public string BusinessObjectFieldIdName 
        {
            get { return GetReferenceFieldValueName("businessobjectfieldid"); }
            set { SetReferenceFieldValueName("businessobjectfieldid", value); }
        }

        /// <summary>
        /// Boolean property represeting if reference field BusinessObjectIdName has changed
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("businessobjectid"); }
        }

        /// <summary>
        /// Boolean property represeting if reference field OriginatingProductIdName has changed
        /// </summary>
        [XmlIgnore]
        public bool OriginatingProductIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
        }

        /// <summary>
        /// Boolean property represeting if reference field BusinessObjectFieldIdName has changed
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectFieldIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("businessobjectfieldid"); }
        }

		/// <summary>
        /// Gets the previous database value of reference field BusinessObjectId
        /// </summary>
        [XmlIgnore]
		public string BusinessObjectIdNameOldValue 
        {
            get { return GetPreviousReferenceFieldValueName("businessobjectid"); }
        }

		/// <summary>
        /// Gets the previous database value of reference field OriginatingProductId
        /// </summary>
        [XmlIgnore]
		public string OriginatingProductIdNameOldValue 
        {
            get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
        }

		/// <summary>
        /// Gets the previous database value of reference field BusinessObjectFieldId
        /// </summary>
        [XmlIgnore]
		public string BusinessObjectFieldIdNameOldValue 
        {
            get { return GetPreviousReferenceFieldValueName("businessobjectfieldid"); }
        }

		#endregion //End of Reference Field Properties

        #region "Database Operations"

        /// <summary>
        /// This function will generate data query to retrive this business data.
        /// </summary>
        /// <returns>DataQuery object</returns>
        public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // With includeFormattedData set to false, only the plain columns are read, and there
            // are no joins and no _cwname values.
            var query = new Query.DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And)
            };

            if (includeFormattedData)
            {
                // Adds the audit columns on top of the plain set. The columns that overlap are
                // expected to be merged rather than selected twice.
                query.AddThisTableFields(GetAllFields());

                // Add field to hold the formatted value of "SystemCreatedBy" field:
                query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname"));

                // Add field to hold the formatted value of "SystemModifiedBy" field:
                query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                // Add field to hold the formatted value of "BusinessObjectId" field:
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                
                // Add field to hold the formatted value of "OriginatingProductId" field:
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                
                // Add field to hold the formatted value of "BusinessObjectFieldId" field:
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));

                // Add relationship to get the value of SystemCreatedBy
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);

                // Add relationship to get the value of SystemUserModifiedBy
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
                
                // Add relationship to get the value of BusinessObjectId
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                
                // Add relationship to get the value of OriginatingProductId
                query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
                
                // Add relationship to get the value of BusinessObjectFieldId
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", Enums.JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", false);
            }

            // Add condition for the primary key
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);

            return query;
        }

        /// <summary>
        /// This function will generate data query to retrive multiple business datas.
        /// </summary>
        /// <returns>DataQuery object</returns>
        public override Query.DataQuery RetriveMultipleQuery()
        {
            return new Query.DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And)
            };
        }

        /// <summary>
        /// This function will generate data query to retrive multiple business datas with specific criteria option.
        /// </summary>
        /// <param name="request">RetrieveMultipleRequest</param>
        /// <returns>DataQuery object</returns>
        internal override Query.DataQuery RetrieveMultipleQuery(ServiceRequest.RetrieveMultipleRequest request)
        {
            // There is no default name sort in this method, so without SortOptions the only
            // ordering is by primary key.
            var query = new Query.DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And)
            };

            // add formatted value fields to query either if IncludeFormattedData is true
            if (request.IncludeFormattedData ?? false)
            {
                // Add field to hold the formatted value of "CreatedBy" field:
                query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname"));

                // Add field to hold the formatted value of "ModifiedBy" field:
                query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                // Add field to hold the formatted value of "BusinessObjectId" field:
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                
                // Add field to hold the formatted value of "OriginatingProductId" field:
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                
                // Add field to hold the formatted value of "BusinessObjectFieldId" field:
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));

                // Add relationship to get the value of CreatedBy
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);

                // Add relationship to get the value of ModifiedBy
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
                
                // Add relationship to get the value of BusinessObjectId
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                
                // Add relationship to get the value of OriginatingProductId
                query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
                
                // Add relationship to get the value of BusinessObjectFieldId
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", Enums.JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", false);

            }

            // apply the page number and records count if UsePaging is true
            if (request.UsePaging)
            {
                // When UsePaging is true, both PageNumber and RecordsPerPage must be set, or
                // .Value throws.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // check if sort options was provided
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // clear the orders
                query.Orders.Clear();

                // apply the provided sort options
                query.Orders.AddRange(request.SortOptions);
            }

            // make sure to add the ID order last.
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

            // identify parent table related filter if ParentId was provided
            if (LorvoVia.Foundation.Extensions.StringExtension.IsNotEmpty(request.ParentIdFieldName) && request.ParentId.HasValue)
            {
                // make sure to throw an exception if the provided property value is not a valid database object name
                LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");

                // add condition
                query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equals, request.ParentId.Value);
			}
			else if (request.ParentId != null)
			{
				// Without a parent field name, the ParentId is taken to be the owning business
				// object's id.
				query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equals, request.ParentId.Value);
			}

            return query;
        }

        // This method will setup the properties needed before deserialization.
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // Make sure to update these properties if table name or primary key change from what was provided as parameter during this definition file generation
            BusinessObjectName = "businessobjectfunction";
            // The constructor is not run during deserialization, so the base table and key names
            // are set again here.
            PrimaryKeyName = "businessobjectfunctionid";
        }
        #endregion //End of Database Operations        

        #region "Validations"

        internal override bool IsValidForUpdate(string field)
        {
            // The owner object, the function name and the two system flags are fixed after
            // creation. A case-insensitive match on any of them returns false.
            if (new string[] { BusinessObjectFunctionProperties.BusinessObjectId, BusinessObjectFunctionProperties.FunctionName, BusinessObjectFunctionProperties.SystemCreated, BusinessObjectFunctionProperties.CanBeCustomized }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            return base.IsValidForUpdate(field);
        }

		/// <summary>
		/// This function will validate the current data for create.
		/// </summary>
        internal override void ValidateForCreate()
        {
            // The same rules run on create and on update, after the base checks.
            base.ValidateForCreate();
            ValidateFields();
        }

        /// <summary>
        /// This function will validate the current data for update.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
            ValidateFields();
        }

        private void ValidateFields()
        {
            // Both references are required, and FunctionName must be non-blank. Each check throws,
            // so only the first failure is reported.
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfGuidEmpty(BusinessObjectId, "BusinessObjectId", "Validation");
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfGuidEmpty(BusinessObjectFieldId, "BusinessObjectFieldId", "Validation");
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfEmpty(FunctionName, "Function Name", "Validation");
            // This runs after the blank check, so an empty name is reported as missing rather than
            // as an invalid name.
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfNotValidDBObjectName(FunctionName, "Function Name", "Validation");
        }
		#endregion //End of Validations       
    }
}
