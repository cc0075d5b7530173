/*
 * Maps the businessobjectfunction table onto a metadata entity. SetValue fills the typed
 * properties from column values read by name, and ToBusinessData copies them back into a
 * column-keyed record. The query builders produce the DataQuery objects that RetrieveById and
 * RetrieveAll pass to the platform's DbContext for its cache-retrieval methods. The cache path
 * selects the narrower GetFields list, while the request-driven RetrieveMultipleQuery selects
 * GetAllFields and can add joined display columns, paging, sorting and a parent filter. The
 * OnDeserializing callback restores the table and key names that the constructor hands to the base
 * class.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk;
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Interface;

    using LorvoVia.Foundation;
    using LorvoVia.Foundation.Interface;
    using LorvoVia.Foundation.Extensions;
    
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Query = TorroVo.Sdk.Query;
    using ServiceRequest = TorroVo.Sdk.ServiceRequest;
    using Newtonsoft.Json;

    #region "BusinessObjectFunction Entity"

    [Serializable]
    [DataContract]
    public partial class BusinessObjectFunction : MetadataBase, ICacheData
    {
        #region "Table and column declaration"

        public const string DatabaseTableName = "businessobjectfunction";
        public const string DatabasePrimaryKeyName = "businessobjectfunctionid";
        
        /// <summary>
        /// Columns read for single-record and cache loads; unlike GetAllFields, this list leaves
        /// out the createdby, createdon, modifiedby and modifiedon audit columns.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName, "businessobjectfieldid", "businessobjectid", "canbecustomized", "functionname", "originatingproductid", "systemcreated" };
        }

        /// <summary>
        /// Full column list for request-driven listings, adding the four audit columns whose user
        /// ids the formatted-data joins can resolve to names.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                "businessobjectfieldid", DatabasePrimaryKeyName, "businessobjectid", "canbecustomized", "createdby", "createdon", "functionname", "modifiedby", "modifiedon", "originatingproductid", "systemcreated" };
        }
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public BusinessObjectFunction() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
            //event handler to handle deserialization of the object, 
            //and properly propagate the BusinessObjectName & PrimaryKeyName
            //the properties are not tagged as DataContract & will not be serialized!
        }

        #region "Properties"

        /// <summary>
        /// The nullable DataMember properties pair with the ShouldSerialize methods below, so a
        /// value that was never set stays null instead of taking a default.
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public string FunctionName { get; set; }

        [DataMember]
        public bool? SystemCreated { get; set; }

        [DataMember]
        public bool? CanBeCustomized { get; set; }

        [DataMember]
        public Guid? BusinessObjectFieldId { get; set; }
        


        /// <summary>
        /// Json.NET finds this method by its naming convention and writes BusinessObjectId only
        /// while it holds a value; the three methods that follow do the same for their properties.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            return this.BusinessObjectId.HasValue;
        }

        public bool ShouldSerializeSystemCreated()
        {
            return this.SystemCreated.HasValue;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return this.CanBeCustomized.HasValue;
        }

        public bool ShouldSerializeBusinessObjectFieldId()
        {
            return this.BusinessObjectFieldId.HasValue;
        }

        

        #endregion

        #region MetadataBase Implementation

        /// <summary>
        /// Assigns one column value by name, matched after ToLower so case does not matter; names
        /// not listed fall through without effect, including the audit columns that GetAllFields
        /// selects.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value leaves the property unchanged instead of clearing it, so a database
            // null never overwrites an earlier value.
            if (value == null) { return; }
            switch (field.ToLower())
            {
                case "businessobjectid": this.BusinessObjectId = this.ToGuid(value); break;
                case "functionname": this.FunctionName = (string)value; break;
                // These are direct casts, so the value must already be a boxed bool or the cast
                // throws InvalidCastException; the id columns instead go through ToGuid.
                case "systemcreated": this.SystemCreated = (bool?)value; break;
                case "canbecustomized": this.CanBeCustomized = (bool?)value; break;
                case "businessobjectfieldid": this.BusinessObjectFieldId = this.ToGuid(value); break;
                case "originatingproductid": this.OriginatingProductId = this.ToGuid(value); break;
                // The primary key sets both DataId and Id to the same Guid; the case label
                // compiles because DatabasePrimaryKeyName is a const string.
                case DatabasePrimaryKeyName: this.DataId = this.ToGuid(value).Value; this.Id = this.DataId; break;
            }
        }

        /// <summary>
        /// Returns the Guid of a reference column, or null for any other name, the primary key
        /// included.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "businessobjectid": return this.BusinessObjectId;
                case "businessobjectfieldid": return this.BusinessObjectFieldId;
                case "originatingproductid": return this.OriginatingProductId;
            }
            return null;
        }

        /// <summary>
        /// Builds a record keyed by lowercase column names; because of the as cast, T must be a
        /// type the record can be assigned to, or the result is null.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var result = new BusinessObjectFunctionRecord();

            result["businessobjectid"] = this.BusinessObjectId;
            result["functionname"] = this.FunctionName;
            result["systemcreated"] = this.SystemCreated;
            result["canbecustomized"] = this.CanBeCustomized;
            result["businessobjectfieldid"] = this.BusinessObjectFieldId;
            result["originatingproductid"] = this.OriginatingProductId;
            // The key is written only when DataId is not Guid.Empty, so an entity whose id was
            // never set produces a record without a primary key entry.
            if (this.DataId != Guid.Empty) { result[DatabasePrimaryKeyName] = this.DataId; }

            return result as T;
        }
        #endregion

        /// <summary>
        /// Selects one row by primary key, reading the GetFields columns under an AND filter.
        /// </summary>
        internal override Query.DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new Query.DataQuery(DatabaseTableName, this.GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new Query.DataFilter(LogicalOperator.And) };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        internal override Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            return new Query.DataQuery(DatabaseTableName, this.GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new Query.DataFilter(LogicalOperator.And) };
        }

        /// <summary>
        /// Builds the query behind request-driven listings. For example, a request with ParentId
        /// set, no ParentIdFieldName and no sort options yields the filter BusinessObjectId =
        /// ParentId, ordered by the primary key.
        /// </summary>
        internal override Query.DataQuery RetrieveMultipleQuery(ServiceRequest.RetrieveMultipleRequest request, bool importMode)
        {
            var query = new Query.DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new Query.DataFilter(LogicalOperator.And) };

            // Formatted data adds display columns suffixed _cwname. Each is read through the alias
            // given as the DataField's second argument, and that alias must match the one that
            // AddThisTableRelationship assigns to its left join below.
            if (request.IncludeFormattedData == true)
            {
                // In import mode, the created-by and modified-by user names are neither selected
                // nor joined.
                if (!importMode) { query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname")); }
                if (!importMode) { query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname")); }

                query.Fields.Add(new Query.DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));

                if (!importMode) { query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby"); }
                if (!importMode) { query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby"); }

                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", Enums.JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", Enums.JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", false);
            }
            
            // Paging reads PageNumber.Value and RecordsPerPage.Value, so a request with UsePaging
            // true must carry both numbers, or Nullable.Value throws.
            if (request.UsePaging == true)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace any existing orders rather than being added to them.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is appended last as a tie-breaker, so rows with equal sort values
            // keep a fixed order from one page to the next.
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

            // A caller-named parent column becomes a column name in the query, so it is first
            // checked as a database object name; a named column without a ParentId adds no filter.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId.HasValue)
                {
                    LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                                                       
                    query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);              
                }
            }
            else if (request.ParentId.HasValue)
            {
                // Without a named parent column, ParentId is matched against the owning business
                // object's id.
                query.AddThisTableCondition("BusinessObjectId", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
            }
            return query;
        }
        
        #region "Static Methods"

        /// <summary>
        /// Loads one entity through the DbContext cache-retrieval path, using the by-id query.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<BusinessObjectFunction>(this.RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Loads every row for the cache and copies the typed results into a list of the
        /// MetadataBase base type.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var list = new List<MetadataBase>();
            list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObjectFunction>(this.RetrieveMultipleQuery(true)));
            return list;
        }


        #endregion

        #region "portal-related"


        /// <summary>
        /// Reports the business object and the field this function refers to as components of the
        /// BusinessObject and BusinessObjectField types.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var list = new List<Component>();

            this.AppendDependency(list, this.BusinessObjectId, ProductComponentType.BusinessObject);
            this.AppendDependency(list, this.BusinessObjectFieldId, ProductComponentType.BusinessObjectField);

            return list;
        }

        #endregion

        #region "desrialization"

        /// <summary>
        /// DataContract deserialization does not run the constructor, so this callback runs before
        /// members are read and sets the table and key names that the base constructor would have
        /// received.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion
    }
    #endregion
}
