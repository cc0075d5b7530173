/*
 * Maps one businessobjectactivity table row to a serializable metadata object and builds the
 * queries that load it. Rows read from the database arrive through SetValue one column at a time,
 * which fills the nullable properties and the key. RetrieveById and RetrieveAll build a query from
 * GetFields and hand it to the platform DbContext for cached retrieval. ToBusinessData copies the
 * same values into a BusinessObjectActivityRecord. The request-based RetrieveMultipleQuery adds
 * joined display names, paging, sorting and parent filtering.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Each nullable property stays null until a non-null column value is set. The paired
    /// ShouldSerialize methods leave null properties out of serializers that follow that naming
    /// pattern, such as XmlSerializer and Json.NET.
    /// </summary>
    [Serializable, DataContract]
    public class BusinessObjectActivity : MetadataBase
    {
        #region Constant Fields

        public const string DatabaseTableName = "businessobjectactivity";

        public const string DatabasePrimaryKeyName = "businessobjectactivityid";

        #endregion

        #region Get Fields Method

        /// <summary>
        /// Six columns for cache loads: the key plus the stored values, without the created and
        /// modified audit columns that GetAllFields adds.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                BusinessObjectActivity.DatabasePrimaryKeyName,
                "businessobjectid",
                "enabled",
                "inactive",
				"originatingproductid",
				"referencebusinessobjectid",
            };
        }

        #endregion

        #region Get All Fields Method

        /// <summary>
        /// Ten columns: the GetFields list plus createdby, createdon, modifiedby and modifiedon, so
        /// that the request-based query can return audit columns and their joined names.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                BusinessObjectActivity.DatabasePrimaryKeyName,
		                "businessobjectid",
		                "createdby",
		                "createdon",
		                "enabled",
		                "inactive",
		                "modifiedby",
		                "modifiedon",
		                "originatingproductid",
		                "referencebusinessobjectid",
			};
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Hands the table and key names to MetadataBase; OnDeserializing sets the same two values
        /// when no constructor runs.
        /// </summary>
        public BusinessObjectActivity() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Properties

        [DataMember]
        public Guid? BusinessObjectId { get; set; }
        [DataMember]
        public Guid? ReferenceBusinessObjectId { get; set; }
        [DataMember]
        public bool? Enabled { get; set; }
        [DataMember]
        public bool? Inactive { get; set; }
        #endregion

        #region  Conditional Serialization 

        public bool ShouldSerializeBusinessObjectId()
        {
            return this.BusinessObjectId != null;
        }

        public bool ShouldSerializeReferenceBusinessObjectId()
        {
            return this.ReferenceBusinessObjectId != null;
        }

        public bool ShouldSerializeEnabled()
        {
            return this.Enabled != null;
        }

        public bool ShouldSerializeInactive()
        {
            return this.Inactive != null;
        }

        #endregion

        #region Set Value Method

        /// <summary>
        /// Assigns one column value from a row. The field name is lowercased, so "BusinessObjectId"
        /// and "businessobjectid" reach the same case, and names with no case, such as createdby or
        /// modifiedon, are ignored without error.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value leaves the property as it was rather than clearing it.
            if (value == null)
            {
                return;
            }

            switch (field.ToLower())
            {
				case "businessobjectid":
                    this.BusinessObjectId = ToGuid(value);
                    break;
                case "referencebusinessobjectid":
                    this.ReferenceBusinessObjectId = ToGuid(value);
                    break;
                case "enabled":
                    // Unboxing to bool? accepts only a boxed bool; any other boxed type, such as
                    // an int, throws InvalidCastException.
                    this.Enabled = (bool?)value;
                    break;
                case "originatingproductid":
                    this.OriginatingProductId = ToGuid(value);
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;

                // The key column sets both DataId and Id to the same Guid, so the two identities
                // always match after a load.
                case BusinessObjectActivity.DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        #endregion

        #region Get Id Value Method

        /// <summary>
        /// Returns the Guid held by a reference column, matched case-insensitively; any other name,
        /// including the primary key, gives null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "businessobjectid":
                    return this.BusinessObjectId;
                case "referencebusinessobjectid":
                    return this.ReferenceBusinessObjectId;
                case "originatingproductid":
                    return this.OriginatingProductId;
            }

            return null;
        }

        #endregion

        #region To Business Data Method

        /// <summary>
        /// Builds a record through its indexer with all five values, nulls included. The key is
        /// added only when DataId is not Guid.Empty, so an item without a key yields a record with
        /// no key entry. The as cast returns null when T is not compatible with
        /// BusinessObjectActivityRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new BusinessObjectActivityRecord
            {
                ["businessobjectid"] = BusinessObjectId,
                ["referencebusinessobjectid"] = ReferenceBusinessObjectId,
                ["enabled"] = Enabled,
                ["originatingproductid"] = OriginatingProductId,
                ["inactive"] = Inactive,
            };

            if (this.DataId != Guid.Empty)
            {
                record[BusinessObjectActivity.DatabasePrimaryKeyName] = this.DataId;
            }

            return record as T;
        }
        #endregion

        #region Retrieve By Id Query Method

        /// <summary>
        /// Selects the six GetFields columns where the key equals id; RetrieveById runs this query.
        /// </summary>
        internal override TorroVo.Sdk.Query.DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new TorroVo.Sdk.Query.DataQuery(BusinessObjectActivity.DatabaseTableName, this.GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new TorroVo.Sdk.Query.DataFilter(LogicalOperator.And);
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        #endregion

        #region Retrieve Multiple Query Method

        /// <summary>
        /// When includeInactive is false, only rows whose inactive column is false are returned.
        /// </summary>
        internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new TorroVo.Sdk.Query.DataQuery(BusinessObjectActivity.DatabaseTableName, this.GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new TorroVo.Sdk.Query.DataFilter(LogicalOperator.And);
            // RetrieveAll passes true, so no condition is added and inactive rows load too.
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
          
            return query;
        }

		/// <summary>
		/// Builds the list query for a RetrieveMultipleRequest. importMode leaves out the two
		/// systemuser joins and the createdby and modifiedby full names, while the business object
		/// and product names are still joined.
		/// </summary>
		internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var query = new TorroVo.Sdk.Query.DataQuery(BusinessObjectActivity.DatabaseTableName, this.GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new TorroVo.Sdk.Query.DataFilter(LogicalOperator.And);

            if (request.IncludeFormattedData == true)
            {
                if (!importMode)
                {
                    // Each DataField reads from a join alias, so it must be paired with the
                    // AddThisTableRelationship below that creates that alias; the matching
                    // importMode checks keep each field and its join together.
                    query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }

                if (!importMode)
                {
                    query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }

                query.Fields.Add(new Query.DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectreferencebusinessobjectid", "referencebusinessobjectid_cwname"));
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                }

                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                }

                // Left joins keep the activity row even when no referenced row matches. The two
                // business object joins need distinct aliases because both target the same table.
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
                query.AddThisTableRelationship("businessobject", "businessobjectid", "referencebusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencebusinessobjectid");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
            }

            if (request.UsePaging == true)
            {
                // With UsePaging true, PageNumber and RecordsPerPage must both have values,
                // because .Value on a null one throws InvalidOperationException.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Caller sort options replace any existing orders rather than adding to them.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The key, descending, is always appended last as a tiebreaker. For example, a sort on
            // enabled yields enabled first and then businessobjectactivityid descending. With no
            // sort options, only the key order applies.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Descending);

            // A named parent column is used only when a parent id is also given. The name comes
            // from the request, so it is checked as a database object name before it becomes a
            // column in the condition.
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");

                query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                // Without a parent column name, a parent id filters on BusinessObjectId; a column
                // name with no parent id adds no condition.
                query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }
        #endregion

        #region Retrieve By Id Method

        /// <summary>
        /// Runs the key query and returns the first matching row through the DbContext cache
        /// retrieval path.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            var query = this.RetrieveByIdQuery(id);

            return platformManager.DbContext.RetrieveFirstForCache<BusinessObjectActivity>(query);
        }

        #endregion

        #region Retrieve All Method

        /// <summary>
        /// Loads every row, inactive ones included, and copies the typed results into a
        /// List&lt;MetadataBase&gt; for the caller.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var query = this.RetrieveMultipleQuery(true);
            var items = new List<MetadataBase>();
            items.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObjectActivity>(query));

            return items;
        }

        #endregion

        #region Get Dependencies Method

        /// <summary>
        /// Reports both business object references as BusinessObject components;
        /// OriginatingProductId is not listed.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var result = new List<Component>();

            AppendDependency(result, this.BusinessObjectId, ProductComponentType.BusinessObject);
            AppendDependency(result, this.ReferenceBusinessObjectId, ProductComponentType.BusinessObject);
            return result;
        }

        #endregion

        /// <summary>
        /// DataContract deserialization does not run the constructor, so this hook restores the
        /// table and key names that the constructor passes to the base class.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
    }
}
