/*
 * Maps the businessobjectfunctionparameter table onto a metadata entity that holds a named, typed
 * and ordered parameter of a business object function. SetValue fills typed properties from named
 * column values, and ToBusinessData writes them back into a keyed record. The query builders feed
 * RetrieveById and RetrieveAll, which load through the DbContext cache path. Request-driven
 * listings order by parameterorder by default, can join in the function name, product name, user
 * names and option-set text for parametertype, and filter by parent function. OnDeserializing
 * restores the table and key names, and the class also carries its cache settings and default
 * view.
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
    using System.Data;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Query = TorroVo.Sdk.Query;
    using ServiceRequest = TorroVo.Sdk.ServiceRequest;
    using Newtonsoft.Json;

    #region "BusinessObjectFunctionParameter Entity"

    /// <summary>
    /// Serializable together with DataContract: in DataContract serialization, only the members
    /// tagged DataMember are written.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BusinessObjectFunctionParameter : MetadataBase, ICacheData
    {
        #region "Table and column declaration"

        public const string DatabaseTableName = "businessobjectfunctionparameter";
        public const string DatabasePrimaryKeyName = "businessobjectfunctionparameterid";
    
        /// <summary>
        /// Columns for id and cache loads, without the four audit columns.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName, "businessobjectfunctionid", "canbecustomized", "name", "originatingproductid", "parameterorder", "parametertype", "systemcreated" };
        }

        /// <summary>
        /// Adds createdby, createdon, modifiedby and modifiedon for listings; formatted data can
        /// resolve those user ids to names.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                "businessobjectfunctionid", DatabasePrimaryKeyName, "canbecustomized", "createdby", "createdon", "modifiedby", "modifiedon", "name", "originatingproductid", "parameterorder", "parametertype", "systemcreated" };
        }
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public BusinessObjectFunctionParameter() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {          
            //event handler to handle deserialization of the object, 
            //and properly propagate the BusinessObjectName & PrimaryKeyName
            //the properties are not tagged as DataContract & will not be serialized!
        }

        #region "Properties"

        /// <summary>
        /// Nullable, so a value that was never loaded stays null; the ShouldSerialize methods below
        /// let Json.NET skip each such property while it is null.
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectFunctionId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int? ParameterType { get; set; }

        [DataMember]
        public int? ParameterOrder { get; set; }

        [DataMember]
        public bool? SystemCreated { get; set; }

        [DataMember]
        public bool? CanBeCustomized { get; set; }

        /// <summary>
        /// Json.NET looks this method up by name and leaves out BusinessObjectFunctionId when it
        /// has no value; the four methods that follow do the same for their properties.
        /// </summary>
        public bool ShouldSerializeBusinessObjectFunctionId()
        {
            return this.BusinessObjectFunctionId.HasValue;
        }

        public bool ShouldSerializeParameterType()
        {
            return this.ParameterType.HasValue;
        }

        public bool ShouldSerializeParameterOrder()
        {
            return this.ParameterOrder.HasValue;
        }

        public bool ShouldSerializeSystemCreated()
        {
            return this.SystemCreated.HasValue;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return this.CanBeCustomized.HasValue;
        }
        #endregion

        #region MetadataBase Implementation

        /// <summary>
        /// Sets one property from a column value, matching the name after ToLower; createdby and
        /// the other unlisted columns are ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value leaves the current value in place instead of clearing it.
            if (value == null) { return; }
            switch (field.ToLower())
            {
                case "businessobjectfunctionid": this.BusinessObjectFunctionId = this.ToGuid(value); break;
                case "name": this.Name = (string)value; break;
                // ParameterType and ParameterOrder are cast straight to int?, so the value must
                // arrive as a boxed int; a boxed long or short would throw InvalidCastException.
                case "parametertype": this.ParameterType = (int?)value; break;
                case "parameterorder": this.ParameterOrder = (int?)value; break;
                case "systemcreated": this.SystemCreated = (bool?)value; break;
                case "canbecustomized": this.CanBeCustomized = (bool?)value; break;
                case "originatingproductid": this.OriginatingProductId = this.ToGuid(value); break;
                // The primary key fills DataId and copies it into Id.
                case DatabasePrimaryKeyName: this.DataId = this.ToGuid(value).Value; this.Id = this.DataId; break;
            }
        }

        /// <summary>
        /// Only the two reference columns return a Guid; every other name, the primary key
        /// included, returns null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "businessobjectfunctionid": return this.BusinessObjectFunctionId;
                case "originatingproductid": return this.OriginatingProductId;
            }
            return null;
        }

        /// <summary>
        /// Builds a record keyed by lowercase column names; the as cast returns null unless the
        /// record can be assigned to T.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var result = new BusinessObjectFunctionParameterRecord();

            result["businessobjectfunctionid"] = this.BusinessObjectFunctionId;
            result["name"] = this.Name;
            result["parametertype"] = this.ParameterType;
            result["parameterorder"] = this.ParameterOrder;
            result["systemcreated"] = this.SystemCreated;
            result["canbecustomized"] = this.CanBeCustomized;
            result["originatingproductid"] = this.OriginatingProductId;
            // The key is left out while DataId is Guid.Empty.
            if (this.DataId != Guid.Empty) { result[DatabasePrimaryKeyName] = this.DataId; }

            return result as T;
        }
        #endregion

        /// <summary>
        /// Selects one parameter row by primary key, reading the GetFields columns.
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
        /// Builds the listing query. For example, with ParentId p, no ParentIdFieldName and no sort
        /// options, it selects all columns where BusinessObjectFunctionId = p, ordered by
        /// parameterorder and then by primary key.
        /// </summary>
        internal override Query.DataQuery RetrieveMultipleQuery(ServiceRequest.RetrieveMultipleRequest request, bool importMode)
        {
            var query = new Query.DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new Query.DataFilter(LogicalOperator.And) };

            // Each _cwname column is read through the alias that its left join is given below, so
            // a field and its join must use the same alias string.
            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new Query.DataField("functionname", "businessobjectfunctionbusinessobjectfunctionid", "businessobjectfunctionid_cwname"));
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                // Import mode leaves out both user-name columns and their joins.
                if (!importMode) { query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname")); }
                if (!importMode) { query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname")); }

                query.AddThisTableRelationship("businessobjectfunction", "businessobjectfunctionid", "businessobjectfunctionid", Enums.JoinOperator.LeftJoin, "businessobjectfunctionbusinessobjectfunctionid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
                if (!importMode) { query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby"); }
                if (!importMode) { query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby"); }
                // The type's display text comes from an option-set row. The join is filtered on
                // optionsetid with the fixed Guid passed to AddFilteredRelationship, and
                // AddFieldJoin then matches numericcode to this table's parametertype.
                query.Fields.Add(new Query.DataField("text", "optionsetvalueparametertype", "parametertype_cwname"));
                                
                var optionsetvalueRelationship = query.AddFilteredRelationship("optionsetvalue", "optionsetvalueparametertype", "optionsetid", Enums.JoinOperator.LeftJoin, new Guid("361899df-53f6-415c-8161-9b620d151792"), false);
                optionsetvalueRelationship.AddFieldJoin("numericcode", DatabaseTableName, "parametertype");
            }

            // The default order is by parameter position; caller sort options below clear it, so a
            // sorted request orders by parameterorder only if it asks for that.
            query.AddThisTableOrder("parameterorder", LorvoVia.Foundation.Enums.SortOrder.Ascending);

            // With UsePaging true, PageNumber and RecordsPerPage must both be set, or
            // Nullable.Value throws.
            if (request.UsePaging == true)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is the last order, so two parameters that both have order 1 come
            // back in key order.
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

            // A caller-named parent column is checked as a database object name before it is used
            // as a column; without a ParentId, it adds no filter.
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
                // ParentId alone filters by the owning function's id.
                query.AddThisTableCondition("BusinessObjectFunctionId", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
            }
            return query;
        }
        
        #region "Static Methods"

        /// <summary>
        /// Loads one parameter through the DbContext cache-retrieval path.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<BusinessObjectFunctionParameter>(this.RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Loads every parameter row for the cache as a list of the MetadataBase base type.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var list = new List<MetadataBase>();
            list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObjectFunctionParameter>(this.RetrieveMultipleQuery(true)));
            return list;
        }


        #endregion


        #region "desrialization"

        /// <summary>
        /// Deserialization skips the constructor, so this callback sets the table and key names
        /// before members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion


        #region "ICacheData implementation"

        /// <summary>
        /// Reads BusinessObjectFunctionId.Value, so a parameter without a function id throws
        /// InvalidOperationException when this is read.
        /// </summary>
        public Guid CacheGroupId1 { get { return this.BusinessObjectFunctionId.Value; } }

        public bool StoreByName { get { return false; } }

        /// <summary>
        /// Unlike BusinessObjectFunction, every storage flag here returns false, including group 1.
        /// </summary>
        public bool StoreByGroupId1 { get { return false; } }

        public bool StoreByGroupId2 { get { return false; } }

        public Guid CacheGroupId2 { get { return Guid.Empty; } }

        public string GroupId1Field { get { return ""; } }

        public string GroupId2Field { get { return ""; } }

        public string CacheNameField { get { return ""; } }
        #endregion

        #region "View Definition"

        /// <summary>
        /// Data view for Business Object Function Parameter based screens
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                // Each read builds a new default view: Name, Type (the option-set text alias) and
                // Order, then the two flags, then the standard columns.
                var view = new PublishedDataView() { DefaultView = true };

                view.AddColumn(BusinessObjectFunctionParameterProperties.Name, "Name", 250, 4, true);
                view.AddColumn(BusinessObjectFunctionParameterProperties.ParameterTypeName, "Type", 250, 4, true);
                view.AddColumn(BusinessObjectFunctionParameterProperties.ParameterOrder, "Order", 250, 4, true);
                view.AddColumn(BusinessObjectFunctionParameterProperties.SystemCreated, "System Created?", 150, 6);
                view.AddColumn(BusinessObjectFunctionParameterProperties.CanBeCustomized, "Customizable?", 120, 7);

                view.AddStandardColumns();

                return view;
            }
        }

        #endregion
    }
    #endregion
}
