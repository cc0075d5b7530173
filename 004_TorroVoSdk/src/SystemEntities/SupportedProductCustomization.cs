using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Log;

namespace TorroVo.Sdk.SystemEntities
{
    #region SupportedProductCustomization
    /// <summary>
    /// A collection of database tables and their fields that are supported for development
    /// </summary>
    [Serializable]
    [DataContract]
    public class SupportedProductCustomization : CachedInstance
    {
        /// <summary>
        /// Cached copy of a supported customization row, with plain properties rather than the
        /// tracked field store used by the record class.
        /// </summary>
        public const string DatabaseTableName = "supportedproductcustomization";
        public const string DatabasePrimaryKeyName = "supportedproductcustomizationid";
        private string[] GetFields()
        {
            return new string[] {     SupportedProductCustomization.DatabasePrimaryKeyName,
                "fieldname",
                "tablename",
                "validforcreate",
                "validforupdate" };
        }
        private string[] GetAllFields()
        {
            return new string[] {                 "createdby",
				"createdon",
				"fieldname",
				"modifiedby",
				"modifiedon",
				SupportedProductCustomization.DatabasePrimaryKeyName,
				"tablename",
				"validforcreate",
				"validforupdate" };
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedProductCustomization"/> class.
        /// </summary>
        public SupportedProductCustomization() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        
        #region Public Properties
                

        /// <summary>
        /// TableName
        /// </summary>
        /// <remarks>The system table name to which this field belongs</remarks>
        [DataMember]
        public string TableName { get; set; }
        
        /// <summary>
        /// FieldName
        /// </summary>
        /// <remarks>The system field name to which this configuration applies</remarks>
        [DataMember]
        public string FieldName { get; set; }
        
        /// <summary>
        /// ValidForUpdate
        /// </summary>
        /// <remarks>Has been confirmed as being valid for update</remarks>
        [DataMember]
        public bool? ValidForUpdate { get; set; }
        
        /// <summary>
        /// ValidForCreate
        /// </summary>
        /// <remarks>Has been confirmed as being valid for create</remarks>
        [DataMember]
        public bool? ValidForCreate { get; set; }
        /// <summary>
        /// Determine when serialize value and it will not return anything when serialize
        /// </summary>
        public bool ShouldSerializeValidForUpdate()
        {
            return ValidForUpdate.HasValue;
        }
        /// <summary>
        /// Determine when serialize value and it will not return anything when serialize
        /// </summary>
        public bool ShouldSerializeValidForCreate()
        {
            return ValidForCreate.HasValue;
        }

        #endregion

        #region Public Methods
        
        /// <summary>
        /// A null value is ignored and leaves the property as it was, so a null column never clears
        /// a value already set.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }
            // Field names are lower-cased before matching; a name not listed is silently ignored.
            switch (field.ToLower())
            {
				case "tablename":
                    TableName = (string)value;
                    break;
				case "fieldname":
                    FieldName = (string)value;
                    break;
				case "validforupdate":
                    ValidForUpdate = (bool?)value;
                    break;
				case "validforcreate":
                    ValidForCreate = (bool?)value;
                    break;
				// The key case uses the record class constant, which holds the same string as this
				// class's key.
				case SupportedProductCustomizationRecord.DatabasePrimaryKeyName:
					// ToGuid(...).Value throws if the key value cannot be converted to a Guid.
					DataId = this.ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns null for every field name, since this entity holds no Guid reference columns.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
				case "guid":
					return null;
            }
            return null;
        }

        /// <summary>
        /// Convert this data to a SupportedProductCustomizationRecord
        /// </summary>
        public override T ToBusinessData<T>()
        {
			// Copies the cached values into a tracked record so it can go through the normal
			// business-data path.
			SupportedProductCustomizationRecord data = new SupportedProductCustomizationRecord();

            //ADD RECORD PROPERTIES HERE
            data["tablename"] = this.TableName;
            data["fieldname"] = this.FieldName;
            data["validforupdate"] = this.ValidForUpdate;
            data["validforcreate"] = this.ValidForCreate;
            // An empty DataId means the instance was never loaded with a key, so no key is set and
            // the record looks new.
            if (this.DataId != Guid.Empty)
            {
                data[SupportedProductCustomizationRecord.DatabasePrimaryKeyName] = this.DataId;
            }
            // The "as" cast gives null when T is not SupportedProductCustomizationRecord or a type
            // it derives from.
            return data as T;
        }

        #endregion
        #region Retrieve Queries
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And) //neccessary for AddCondition to work
            };
            
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
    
            return query;
        }
        
        /// <summary>
        /// includeInactive is not used; every row is returned, since this table has no inactive
        /// column.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And) //neccessary for AddCondition to work
            };
    
            return query;
        }

        #endregion
        #region Serialization
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = SupportedProductCustomization.DatabaseTableName;
            this.PrimaryKeyName = SupportedProductCustomization.DatabasePrimaryKeyName;
        }        
     
        #endregion
        #region Data View
        /// <summary>
        /// Default view of the published data
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                PublishedDataView view = new PublishedDataView() { DefaultView = true };
                // The column arguments are display order and width; width 150 on the last column
                // and the shared order 4 of the two boolean columns are as given.
                view.AddColumn(SupportedProductCustomizationProperties.TableName, "Table Name", 250, 1, true, DataType.Unknown);
                view.AddColumn(SupportedProductCustomizationProperties.FieldName, "Field", 250, 3, false, DataType.Unknown);
                view.AddColumn(SupportedProductCustomizationProperties.ValidForUpdate, "Valid for Update", 250, 4, false, DataType.Boolean);
                view.AddColumn(SupportedProductCustomizationProperties.ValidForCreate, "Valid for Create", 150, 4, false, DataType.Boolean);
                view.AddStandardColumns();
                return view;
            }
        }
        #endregion

    }
    
    #endregion
    
    
    #region PublishedDataView
    /// <summary>
    /// Column-name constants used to build the data view; the max lengths match the 128-character
    /// checks in the record class.
    /// </summary>
    public static class SupportedProductCustomizationProperties
    {
        public static readonly string DatabaseTableName = "supportedproductcustomization";
        public static readonly string DatabasePrimaryKeyName = "supportedproductcustomizationid";
        public static readonly string PrimaryFieldName = "tablename";

        /// <summary>
        /// The system table name to which this field belongs
        /// </summary>
        public static readonly string TableName = "tablename";

        /// <summary>
        /// The system field name to which this configuration applies
        /// </summary>
        public static readonly string FieldName = "fieldname";

        /// <summary>
        /// Has been confirmed as being valid for update
        /// </summary>
        public static readonly string ValidForUpdate = "validforupdate";

        /// <summary>
        /// Has been confirmed as being valid for create
        /// </summary>
        public static readonly string ValidForCreate = "validforcreate";
        public static readonly int TableName_MaxLength = 128;
        public static readonly int FieldName_MaxLength = 128;
    }
    #endregion
    #region SupportedProductCustomizationRecord
    /// <summary>
    /// A collection of database tables and their fields that are supported for development
    /// </summary>
    [Serializable]
    [DataContract]
    public class SupportedProductCustomizationRecord : BusinessData
    {
        /// <summary>
        /// Editable, change-tracked form of the supported customization row, using the same table
        /// and key as the cached class.
        /// </summary>
        public const string DatabaseTableName = "supportedproductcustomization";
        public const string DatabasePrimaryKeyName = "supportedproductcustomizationid";
        private string[] GetFields()
        {
            return new string[] {     SupportedProductCustomizationRecord.DatabasePrimaryKeyName,
                "fieldname",
                "tablename",
                "validforcreate",
                "validforupdate" };
        }
        private string[] GetAllFields()
        {
            return new string[] {                 "createdby",
				"createdon",
				"fieldname",
				"modifiedby",
				"modifiedon",
				SupportedProductCustomizationRecord.DatabasePrimaryKeyName,
				"tablename",
				"validforcreate",
				"validforupdate" };
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedProductCustomizationRecord"/> class.
        /// </summary>
        public SupportedProductCustomizationRecord() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
    
        #region Public Properties
        
        /// <summary>
        /// TableName
        /// </summary>
        /// <remarks>The system table name to which this field belongs</remarks>
		[IgnoreDataMember]
        public string TableName
        {
            get { return this.GetFieldValue<string>("tablename"); }
            set { this["tablename"] = value; }
        }
        
        /// <summary>
        /// FieldName
        /// </summary>
        /// <remarks>The system field name to which this configuration applies</remarks>
		[IgnoreDataMember]
        public string FieldName
        {
            get { return this.GetFieldValue<string>("fieldname"); }
            set { this["fieldname"] = value; }
        }
        
        /// <summary>
        /// ValidForUpdate
        /// </summary>
        /// <remarks>Has been confirmed as being valid for update</remarks>
		[IgnoreDataMember]
        public bool? ValidForUpdate
        {
            get { return this.GetFieldValue<bool?>("validforupdate"); }
            set { this["validforupdate"] = value; }
        }
        
        /// <summary>
        /// ValidForCreate
        /// </summary>
        /// <remarks>Has been confirmed as being valid for create</remarks>
		[IgnoreDataMember]
        public bool? ValidForCreate
        {
            get { return this.GetFieldValue<bool?>("validforcreate"); }
            set { this["validforcreate"] = value; }
        }
        
        #region Changed Properties
		
		/// <summary>
        /// TableName has changed
        /// </summary>
        [XmlIgnore]
        public bool TableNameHasChanged
        {
            get { return HasChanged("tablename"); }
        }
		
		/// <summary>
        /// FieldName has changed
        /// </summary>
        [XmlIgnore]
        public bool FieldNameHasChanged
        {
            get { return HasChanged("fieldname"); }
        }
		
		/// <summary>
        /// ValidForUpdate has changed
        /// </summary>
        [XmlIgnore]
        public bool ValidForUpdateHasChanged
        {
            get { return HasChanged("validforupdate"); }
        }
		
		/// <summary>
        /// ValidForCreate has changed
        /// </summary>
        [XmlIgnore]
        public bool ValidForCreateHasChanged
        {
            get { return HasChanged("validforcreate"); }
        }
				
		#endregion
        
		#region Old Values
		
		/// <summary>
        /// TableName old value
        /// </summary>
		[XmlIgnore]
        public string TableNameOldValue
        {
            get { return this.GetPreviousFieldValue<string>("tablename"); }
        }
		
		/// <summary>
        /// FieldName old value
        /// </summary>
		[XmlIgnore]
        public string FieldNameOldValue
        {
            get { return this.GetPreviousFieldValue<string>("fieldname"); }
        }
		
		/// <summary>
        /// ValidForUpdate old value
        /// </summary>
		[XmlIgnore]
        public bool? ValidForUpdateOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("validforupdate"); }
        }
		
		/// <summary>
        /// ValidForCreate old value
        /// </summary>
		[XmlIgnore]
        public bool? ValidForCreateOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("validforcreate"); }
        }
		
		#endregion
        #endregion
			/// <summary>
        /// Determine when serialize value.  When false, it will not return anything when serialize
        /// </summary>
        public bool ShouldSerializeValidForUpdate()
        {
            return ValidForUpdate.HasValue;
        }
			/// <summary>
        /// Determine when serialize value.  When false, it will not return anything when serialize
        /// </summary>
        public bool ShouldSerializeValidForCreate()
        {
            return ValidForCreate.HasValue;
        }
        #region Public Methods

        /// <summary>
        /// Generate retrieve by id query.  Called by the Retreive method.
        /// </summary>
        /// <returns>DataQuery</returns> 
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And) //neccessary for AddCondition to work
            };
            if (includeFormattedData)
            {
                // With formatted data the query selects the full column list, which brings in the
                // audit columns the joins below need.
                query.AddThisTableFields(GetAllFields());
                //ADD FORMATTED FIELDS HERE
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.AddThisTableRelationship("systemuser","systemuserid","createdby",JoinOperator.LeftJoin,"systemusercreatedby",false);
                query.AddThisTableRelationship("systemuser","systemuserid","modifiedby",JoinOperator.LeftJoin,"systemusermodifiedby",false);
    
            }
            query.AddThisTableCondition(DatabasePrimaryKeyName,ConditionOperatorType.Equal,id);
    
            return query;
        }

        /// <summary>
        /// Generate multiple retrieve query, called by the RetreiveMultiple method
        /// </summary>
        /// <returns>DataQuery</returns> 
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And) //neccessary for AddCondition to work
            };
            return query;
        }

        
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And) //neccessary for AddCondition to work
            };
            if(request.IncludeFormattedData.GetValueOrDefault())
            {
                //ADD FORMATTED FIELDS HERE
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.AddThisTableRelationship("systemuser","systemuserid","createdby",JoinOperator.LeftJoin,"systemusercreatedby",false);
                query.AddThisTableRelationship("systemuser","systemuserid","modifiedby",JoinOperator.LeftJoin,"systemusermodifiedby",false);
    
            }
            // Default order is table name then field name, so fields are grouped under their
            // table; request sort options replace both.
            query.AddThisTableOrder("tablename", SortOrder.Ascending);
            query.AddThisTableOrder("fieldname", SortOrder.Ascending);
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
    
            if ((request.SortOptions != null) && (request.SortOptions.Count > 0))
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The primary key is always the last sort key, keeping paging stable when table and
            // field names repeat.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
    
            if (request.SearchBy.IsNotEmpty())
            {
                DataFilter filter = query.Filter.AddFilter(LogicalOperator.Or);
                // Search only matches the table name, not the field name.
                filter.AddCondition(query.TableAlias, "TableName", ConditionOperatorType.Contain, request.SearchBy);
    
            }
    
    
    
            return query;
        }
        #endregion
        #region Private Methods

        private void ValidateMaxLength()
        {
            // Both names are limited to 128 characters; a longer name throws during create or
            // update.
            ParameterHandler.ThrowIfMaxLengthExceed(this.TableName,"TableName", "Validation", 128);
			ParameterHandler.ThrowIfMaxLengthExceed(this.FieldName,"FieldName", "Validation", 128);
        }
        #endregion
        #region Serialization
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = SupportedProductCustomizationRecord.DatabaseTableName;
            this.PrimaryKeyName = SupportedProductCustomizationRecord.DatabasePrimaryKeyName;
        }
        #endregion
        #region Override Methods        
        /// <summary>
        /// No required-field checks beyond the base ones; only the length limits are added.
        /// </summary>
        internal override void ValidateForCreate()
        {
			base.ValidateForCreate();
			ValidateMaxLength();
        }
        internal override void ValidateForUpdate()
        {
			base.ValidateForUpdate();
			ValidateMaxLength();
        }
        #endregion
    }
    #endregion
}
