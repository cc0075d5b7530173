/*
 * Holds one businessobjectactivity row as a BusinessData record whose typed properties read and
 * write the base indexed store, keyed by lowercase column names. The base store also backs the
 * HasChanged and OldValue properties, and the Name properties read and track reference display
 * names per key column. The query methods mirror those of BusinessObjectActivity: a single-row
 * lookup by key, an unfiltered list query, and a request-based list query with joined names,
 * paging, sorting and parent filtering. The constructor and the deserialization hook pass the
 * table and key constants to the base.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The typed properties are marked IgnoreDataMember, so data contract serialization does not
    /// emit them as members of their own; their values are read and written through the base class
    /// store.
    /// </summary>
    [Serializable, DataContract]
    public class BusinessObjectActivityRecord : BusinessData
    {
        #region Constant Fields

        public const string DatabaseTableName = "businessobjectactivity";

        public const string DatabasePrimaryKeyName = "businessobjectactivityid";

        #endregion

        #region Get Fields Method

        /// <summary>
        /// Six columns, the same list as BusinessObjectActivity.GetFields, used when no audit
        /// columns are wanted.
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
		/// Ten columns that add createdby, createdon, modifiedby and modifiedon, the columns that
		/// the joined full names refer to.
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

        public BusinessObjectActivityRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Properties

        [IgnoreDataMember]
        public Guid? BusinessObjectId
        {
            // Each getter reads the same lowercase key that its setter writes. If the two strings
            // differed, one column would be split across two entries.
            get { return GetGuidValue("businessobjectid"); }
            set { this["businessobjectid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? ReferenceBusinessObjectId
        {
            get { return GetGuidValue("referencebusinessobjectid"); }
            set { this["referencebusinessobjectid"] = value; }
        }
        [IgnoreDataMember]
        public bool? Enabled
        {
            // Enabled and Inactive use GetFieldValue<bool?> rather than the Guid reader, which
            // matches their bool? type.
            get { return GetFieldValue<bool?>("enabled"); }
            set { this["enabled"] = value; }
        }
        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            get { return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        #endregion

        #region  Information Properties
        /// <summary>
        /// Each HasChanged property asks the base store about the same column key the matching
        /// value property uses.
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectIdHasChanged
        {
            get { return this.HasChanged("businessobjectid"); } 
        }
        [XmlIgnore]
        public bool ReferenceBusinessObjectIdHasChanged
        {
            get { return this.HasChanged("referencebusinessobjectid"); } 
        }
        [XmlIgnore]
        public bool EnabledHasChanged
        {
            get { return this.HasChanged("enabled"); } 
        }
        [XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get { return this.HasChanged("originatingproductid"); } 
        }
        [XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return this.HasChanged("inactive"); } 
        }
        /// <summary>
        /// The OldValue properties read the previous value the base store holds for the column,
        /// using the Guid reader or the generic reader to fit the column type.
        /// </summary>
        [XmlIgnore]
        public Guid? BusinessObjectIdOldValue
        {
            get { return GetPreviousGuidValue("businessobjectid"); } 
        }
        [XmlIgnore]
        public Guid? ReferenceBusinessObjectIdOldValue
        {
            get { return GetPreviousGuidValue("referencebusinessobjectid"); } 
        }
        [XmlIgnore]
        public bool? EnabledOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("enabled"); } 
        }
        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get { return GetPreviousGuidValue("originatingproductid"); } 
        }
        [XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return this.GetPreviousFieldValue<bool?>("inactive"); } 
        }

        #endregion

        #region  Conditional Serialization 

        /// <summary>
        /// Null values are left out by serializers that follow the ShouldSerialize naming pattern;
        /// OriginatingProductId also has one here.
        /// </summary>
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
        public bool ShouldSerializeOriginatingProductId()
        {
            return this.OriginatingProductId != null;
        }
        public bool ShouldSerializeInactive()
        {
            return this.Inactive != null;
        }

        #endregion

        #region Foreign Key Property
        /// <summary>
        /// Display name for the businessobjectid reference, stored and read under the same column
        /// key as the Guid. It is excluded from XML and data contract serialization as a property.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessObjectIdName
        {
            get
            {
                return GetReferenceFieldValueName("businessobjectid");
            }
            set
            {

                SetReferenceFieldValueName("businessobjectid", value);

            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string ReferenceBusinessObjectIdName
        {
            get
            {
                return GetReferenceFieldValueName("referencebusinessobjectid");
            }
            set
            {

                SetReferenceFieldValueName("referencebusinessobjectid", value);

            }
        }
        [XmlIgnore]
        [IgnoreDataMember]
        public string OriginatingProductIdName
        {
            get
            {
                return GetReferenceFieldValueName("originatingproductid");
            }
            set
            {

                SetReferenceFieldValueName("originatingproductid", value);

            }
        }
        #endregion

        #region  Formatted Information Properties

	    /// <summary>
	    /// Change flags and previous values for the reference display names, read by the same
	    /// column keys as the Name properties above.
	    /// </summary>
	    [XmlIgnore]
        public bool BusinessObjectIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("businessobjectid"); }
        }
	    [XmlIgnore]
        public bool ReferenceBusinessObjectIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("referencebusinessobjectid"); }
        }
	    [XmlIgnore]
        public bool OriginatingProductIdNameHasChanged
        {
            get { return this.HasReferenceFieldValueNameChanged("originatingproductid"); }
        }
	    [XmlIgnore]
        public string BusinessObjectIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("businessobjectid"); }
        }
	    [XmlIgnore]
        public string ReferenceBusinessObjectIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("referencebusinessobjectid"); }
        }
	    [XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
            get { return this.GetPreviousReferenceFieldValueName("originatingproductid"); }
        }

        #endregion

        #region Retrieve By ID Query Method

        /// <summary>
        /// Builds the single-row query by key. With includeFormattedData, AddThisTableFields adds
        /// the GetAllFields columns to those already selected, and each of the five name fields is
        /// paired with a left join that defines its alias.
        /// </summary>
        public override TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new TorroVo.Sdk.Query.DataQuery(BusinessObjectActivity.DatabaseTableName, this.GetFields());
            query.PrimaryKeyName = BusinessObjectActivity.DatabasePrimaryKeyName;
            query.Filter = new TorroVo.Sdk.Query.DataFilter(LogicalOperator.And);

            if (includeFormattedData == true)
            {
                query.AddThisTableFields(this.GetAllFields());
                query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectreferencebusinessobjectid", "referencebusinessobjectid_cwname"));
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
                query.AddThisTableRelationship("businessobject", "businessobjectid", "referencebusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencebusinessobjectid");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
			}

			// The key condition is the only filter, whatever includeFormattedData is.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        #endregion

        #region Retrieve Multiple Query Method

        /// <summary>
        /// Returns the six GetFields columns with an empty And filter and no order, so no condition
        /// limits the rows.
        /// </summary>
        public override TorroVo.Sdk.Query.DataQuery RetriveMultipleQuery()
        {
            var query = new TorroVo.Sdk.Query.DataQuery(BusinessObjectActivity.DatabaseTableName, this.GetFields());
            query.PrimaryKeyName = BusinessObjectActivity.DatabasePrimaryKeyName;
            query.Filter = new TorroVo.Sdk.Query.DataFilter(LogicalOperator.And);

            return query;
        }

        /// <summary>
        /// Follows the same steps as BusinessObjectActivity.RetrieveMultipleQuery with importMode
        /// false, so the audit full names are always joined when formatted data is requested.
        /// </summary>
        internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new TorroVo.Sdk.Query.DataQuery(BusinessObjectActivity.DatabaseTableName, this.GetAllFields());
            query.PrimaryKeyName = BusinessObjectActivity.DatabasePrimaryKeyName;
            query.Filter = new TorroVo.Sdk.Query.DataFilter(LogicalOperator.And);

            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectreferencebusinessobjectid", "referencebusinessobjectid_cwname"));
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
                query.AddThisTableRelationship("businessobject", "businessobjectid", "referencebusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencebusinessobjectid");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
			}

            // Whenever UsePaging is true, PageNumber and RecordsPerPage must have values, because
            // .Value on a null one throws InvalidOperationException.
            if (request.UsePaging == true)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace existing orders, and then the key is appended in
            // descending order. For example, a sort on enabled yields enabled and then
            // businessobjectactivityid descending.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Descending);

            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                // The column name comes from the request, so it is validated before it becomes
                // part of the query condition.
                LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");

                query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                // With only a parent id, the filter falls back to the BusinessObjectId column; a
                // column name without an id adds nothing.
                query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }
        #endregion

        /// <summary>
        /// Restores the table and key names, because data contract deserialization creates the
        /// object without calling the constructor.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
    }
}
