namespace TorroVo.Sdk.SystemEntities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    using LorvoVia.Foundation.Enums;

    /// <summary>
    /// Record for the businessobjectfunctionquery table, one saved query that belongs to a business
    /// object function. Values live in the base field store, keyed by lowercase column name, and
    /// every typed property reads and writes through that store.
    /// </summary>
    [DataContract]
    [Serializable]
    public class BusinessObjectFunctionQueryRecord : BusinessData
    {
        public const string DatabaseTableName = "businessobjectfunctionquery";
        public const string DatabasePrimaryKeyName = "businessobjectfunctionqueryid";

        /// <summary>
        /// These are the columns fetched when formatted data is not asked for. The audit columns
        /// createdby, createdon, modifiedby and modifiedon are left out, so they come back empty on
        /// a plain fetch by id.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {
                DatabasePrimaryKeyName,
                "businessobjectfunctionid",
                "canbecustomized",
                "name",
                "originatingproductid",
                "querydefinition",
                "systemcreated"
            };
        }

        /// <summary>
        /// This is the full column list, the plain list plus the four audit columns.
        /// RetrieveMultipleQuery always uses it, and RetriveByIdQuery adds it only when formatted
        /// data is requested.
        /// </summary>
        private string[] GetAllFields() 
		{
			return new string[]
			{
				"businessobjectfunctionid",
				DatabasePrimaryKeyName,
				"canbecustomized",
				"createdby",
				"createdon",
				"modifiedby",
				"modifiedon",
				"name",
				"originatingproductid",
				"querydefinition",
				"systemcreated"
			};
        }

        #region "Constructors"
        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessObjectFunctionQueryRecord" /> class.
        /// </summary>
        public BusinessObjectFunctionQueryRecord() 
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion //End of Constructors

        #region "Properties"
        /// <summary>
        /// Gets or sets the value of BusinessObjectFunctionId
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectFunctionId
        {
            // A column that was never set or loaded reads as null, and
            // ShouldSerializeBusinessObjectFunctionId relies on that.
            get { return GetGuidValue("businessobjectfunctionid"); }
            set { this["businessobjectfunctionid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of Name
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of QueryDefinition
        /// </summary>
        [IgnoreDataMember]
        public string QueryDefinition
        {
            get { return GetFieldValue<string>("querydefinition"); }
            set { this["querydefinition"] = value; }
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
        /// Gets or sets the value of OriginatingProductId
        /// </summary>
        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            get { return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }

        /// <summary>
        /// Boolean property represeting if BusinessObjectFunctionId has changed
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectFunctionIdHasChanged
        {
            get { return HasChanged("businessobjectfunctionid"); }
        }

        /// <summary>
        /// Boolean property represeting if Name has changed
        /// </summary>
        [XmlIgnore]
        public bool NameHasChanged
        {
            get { return HasChanged("name"); }
        }

        /// <summary>
        /// Boolean property represeting if QueryDefinition has changed
        /// </summary>
        [XmlIgnore]
        public bool QueryDefinitionHasChanged
        {
            get { return HasChanged("querydefinition"); }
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
        /// Boolean property represeting if OriginatingProductId has changed
        /// </summary>
        [XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get { return HasChanged("originatingproductid"); }
        }

        /// <summary>
        /// Gets the previous database value of BusinessObjectFunctionId
        /// </summary>
        [XmlIgnore]
        public Guid? BusinessObjectFunctionIdOldValue
        {
            get { return GetPreviousGuidValue("businessobjectfunctionid"); }
        }

        /// <summary>
        /// Gets the previous database value of Name
        /// </summary>
        [XmlIgnore]
        public string NameOldValue
        {
            get { return GetPreviousFieldValue<string>("name"); }
        }

        /// <summary>
        /// Gets the previous database value of QueryDefinition
        /// </summary>
        [XmlIgnore]
        public string QueryDefinitionOldValue
        {
            get { return GetPreviousFieldValue<string>("querydefinition"); }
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
        /// Gets the previous database value of OriginatingProductId
        /// </summary>
        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get { return GetPreviousGuidValue("originatingproductid"); }
        }

        /// <summary>
        /// XmlSerializer calls this by naming convention and skips the element when the function id
        /// is null. Renaming the method or the property breaks that pairing without any error.
        /// </summary>
        public bool ShouldSerializeBusinessObjectFunctionId()
        {
            return BusinessObjectFunctionId != null;
        }

        public bool ShouldSerializeSystemCreated()
        {
            return SystemCreated != null;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized != null;
        }

        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId != null;
        }
        #endregion //End of Properties

        #region "Reference Field Properties"

		/// <summary>
        /// Gets or sets the value of BusinessObjectFunctionId
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
		public string BusinessObjectFunctionIdName 
        {
            // The display name is kept apart from the Guid value for the same column. Setting it
            // does not change BusinessObjectFunctionId, and setting the id does not clear the
            // name.
            get { return GetReferenceFieldValueName("businessobjectfunctionid"); }
            set { SetReferenceFieldValueName("businessobjectfunctionid", value); }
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
        /// Boolean property represeting if reference field BusinessObjectFunctionIdName has changed
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectFunctionIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("businessobjectfunctionid"); }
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
        /// Gets the previous database value of reference field BusinessObjectFunctionId
        /// </summary>
        [XmlIgnore]
		public string BusinessObjectFunctionIdNameOldValue 
        {
            get { return GetPreviousReferenceFieldValueName("businessobjectfunctionid"); }
        }

		/// <summary>
        /// Gets the previous database value of reference field OriginatingProductId
        /// </summary>
        [XmlIgnore]
		public string OriginatingProductIdNameOldValue 
        {
            get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
        }

		#endregion //End of Reference Field Properties

        #region "Database Operations"

        /// <summary>
        /// This function will generate data query to retrive this business data.
        /// </summary>
        /// <returns>DataQuery object</returns>
        public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Only the plain columns are selected here. A caller that passes false gets no audit
            // columns and no _cwname display fields.
            var query = new Query.DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And)
            };

            if (includeFormattedData)
            {
                // The full list overlaps the plain one, so AddThisTableFields has to tolerate
                // columns that are already present, otherwise they would be selected twice.
                query.AddThisTableFields(GetAllFields());

                // Add field to hold the formatted value of "SystemCreatedBy" field:
                query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname"));

                // Add field to hold the formatted value of "SystemModifiedBy" field:
                query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                // Add field to hold the formatted value of "BusinessObjectFunctionId" field:
                query.Fields.Add(new Query.DataField("functionname", "businessobjectfunctionbusinessobjectfunctionid", "businessobjectfunctionid_cwname"));
                
                // Add field to hold the formatted value of "OriginatingProductId" field:
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                // Add relationship to get the value of SystemCreatedBy
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);

                // Add relationship to get the value of SystemUserModifiedBy
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
                
                // Add relationship to get the value of BusinessObjectFunctionId
                query.AddThisTableRelationship("businessobjectfunction", "businessobjectfunctionid", "businessobjectfunctionid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessobjectfunctionbusinessobjectfunctionid", false);
                
                // Add relationship to get the value of OriginatingProductId
                query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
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
            // Unlike the by-id query, the audit columns are always selected here.
            // IncludeFormattedData only controls the joined display names.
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

                // Add field to hold the formatted value of "BusinessObjectFunctionId" field:
                query.Fields.Add(new Query.DataField("functionname", "businessobjectfunctionbusinessobjectfunctionid", "businessobjectfunctionid_cwname"));
                
                // Add field to hold the formatted value of "OriginatingProductId" field:
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                // Add relationship to get the value of CreatedBy
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);

                // Add relationship to get the value of ModifiedBy
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
                
                // Add relationship to get the value of BusinessObjectFunctionId
                query.AddThisTableRelationship("businessobjectfunction", "businessobjectfunctionid", "businessobjectfunctionid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessobjectfunctionbusinessobjectfunctionid", false);
                
                // Add relationship to get the value of OriginatingProductId
                query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);

            }

            // Setup the default order:
            query.AddThisTableOrder("name", LorvoVia.Foundation.Enums.SortOrder.Ascending);

            // apply the page number and records count if UsePaging is true
            if (request.UsePaging)
            {
                // When UsePaging is true, PageNumber and RecordsPerPage must both have values,
                // because .Value throws InvalidOperationException on a null.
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
				query.AddThisTableCondition("BusinessObjectFunctionId", ConditionOperatorType.Equals, request.ParentId.Value);
			}

            return query;
        }

        // This method will setup the properties needed before deserialization.
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // Make sure to update these properties if table name or primary key change from what was provided as parameter during this definition file generation
            BusinessObjectName = "businessobjectfunctionquery";
            // Deserialization does not run the constructor, so the base table and key names would
            // stay unset. They are restored here before any field is read.
            PrimaryKeyName = "businessobjectfunctionqueryid";
        }
        #endregion //End of Database Operations        

        #region "Validations"

        /// <summary>
        /// Returns false for columns that may not be changed once a record exists. The match
        /// ignores case, so "SYSTEMCREATED" is rejected as well. Any other column falls through to
        /// the base rules.
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {
            if (new string[] { BusinessObjectFunctionQueryProperties.BusinessObjectFunctionId, BusinessObjectFunctionQueryProperties.SystemCreated, BusinessObjectFunctionQueryProperties.CanBeCustomized }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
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
            // The base checks run first, so their failures take priority. The same field rules
            // then apply to both create and update.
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
            // A query must always belong to a function. Judging by its name, ThrowIfGuidEmpty
            // rejects the empty Guid; whether it also rejects null is decided by that method. A
            // blank Name is refused as well.
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfGuidEmpty(BusinessObjectFunctionId, "BusinessObjectFunctionId", "Validation");
            LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
        }
		#endregion //End of Validations       
    }
}
