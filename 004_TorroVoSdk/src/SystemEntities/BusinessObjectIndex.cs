/*
 * Maps one row of the businessobjectindex table to a typed metadata object and back. SetValue
 * fills properties from field name and value pairs, ToBusinessData copies them into a
 * BusinessObjectIndexRecord, and the query builders produce DataQuery objects that RetrieveById
 * and RetrieveAll pass to the platform DbContext to load the cache. The ShouldSerialize methods
 * make Json.NET leave out nullable properties that hold no value. OnDeserializing restores the
 * table and key names during data-contract deserialization, because constructors are not run then.
 * BusinessObjectFields and DataView derive a field list and a grid layout from the same data.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Linq;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Represents the data of a BusinessObjectIndex.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BusinessObjectIndex : MetadataBase
    {
        /// <summary>
        /// Passed to the base constructor and used by every query builder below.
        /// </summary>
        public const string DatabaseTableName = "businessobjectindex";
        /// <summary>
        /// Must stay a const because SetValue uses it as a switch case label.
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessobjectindexid";

        /// <summary>
        /// Column list for the cache queries, RetrieveByIdQuery and RetrieveMultipleQuery(bool). It
        /// leaves out the audit columns createdby, createdon, modifiedby and modifiedon.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName,
                "businessobjectid",
                "canbecustomized",
                "inactive",
                "indexfields",
                "indexfillfactor",
                "indexname",
                "iscreated",
                "isunique",
                "originatingproductid",
                "shortindexname",
                "systemcreated",
            };
        }

        /// <summary>
        /// Column list for the request-driven query. It includes the audit columns so that
        /// createdby and modifiedby can be joined to systemuser when formatted names are requested.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                "businessobjectid",
                DatabasePrimaryKeyName,
                "canbecustomized",
                "createdby",
                "createdon",
                "inactive",
                "indexfields",
                "indexfillfactor",
                "indexname",
                "iscreated",
                "isunique",
                "modifiedby",
                "modifiedon",
                "originatingproductid",
                "shortindexname",
                "systemcreated",
            };
        }

        #region constructor

        /// <summary>
        /// Represents the data of a BusinessObjectIndex.
        /// </summary>
        public BusinessObjectIndex() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #endregion

        #region properties

        /// <summary>
        /// Reference Field
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public string IndexName { get; set; }

        [DataMember]
        public bool? SystemCreated { get; set; }

        [DataMember]
        public bool? CanBeCustomized { get; set; }

        [DataMember]
        public bool? IsUnique { get; set; }

        /// <summary>
        /// Comma-separated field list, optionally with asc or desc suffixes. BusinessObjectFields
        /// parses it.
        /// </summary>
        [DataMember]
        public string IndexFields { get; set; }

        [DataMember]
        public string ShortIndexName { get; set; }

        [DataMember]
        public int? IndexFillFactor { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        /// <summary>
        /// Json.NET writes this property because of JsonProperty, while XmlIgnore hides it from
        /// XmlSerializer. It has no DataMember, so the data contract serializer skips it as well.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public bool? IsCreated { get; set; }

        #endregion

        #region Conditional serialization

        /// <summary>
        /// Json.NET finds these methods by the ShouldSerialize plus property name convention and
        /// omits the property when null. IndexName, IndexFields and ShortIndexName have no such
        /// method, so they are written even when null.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId.HasValue;
        }

        public bool ShouldSerializeSystemCreated()
        {
            return SystemCreated.HasValue;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }

        public bool ShouldSerializeIsUnique()
        {
            return IsUnique.HasValue;
        }

        public bool ShouldSerializeIndexFillFactor()
        {
            return IndexFillFactor.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        public bool ShouldSerializeIsCreated()
        {
            return IsCreated.HasValue;
        }

        #endregion

        /// <summary>
        /// Fills one property from a database value. A null value returns at once, so the property
        /// keeps its current value instead of being cleared. Field names are compared in lowercase,
        /// and unknown names are ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if(value == null)
            {
                return;
            }

            switch(field.ToLower())
            {
                case "businessobjectid":
                    this.BusinessObjectId = this.ToGuid(value);
                    break;
                case "indexname":
                    // The casts below unbox directly, so the value must already be of the exact
                    // type. For example, a boxed long given for indexfillfactor throws
                    // InvalidCastException.
                    this.IndexName = (string)value;
                    break;
                case "systemcreated":
                    this.SystemCreated = (bool?)value;
                    break;
                case "canbecustomized":
                    this.CanBeCustomized = (bool?)value;
                    break;
                case "isunique":
                    this.IsUnique = (bool?)value;
                    break;
                case "indexfields":
                    this.IndexFields = (string)value;
                    break;
                case "originatingproductid":
                    this.OriginatingProductId = this.ToGuid(value);
                    break;
                case "shortindexname":
                    this.ShortIndexName = (string)value;
                    break;
                case "indexfillfactor":
                    this.IndexFillFactor = (int?)value;
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                case "iscreated":
                    this.IsCreated = (bool?)value;
                    break;
                // The primary key sets both DataId and Id, so the two stay equal after loading.
                case DatabasePrimaryKeyName:
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Resolves only the two reference columns to their Guid values. Any other name, including
        /// the primary key, gives null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch(fieldName.ToLower())
            {
                case "businessobjectid":
                    return this.BusinessObjectId;
                case "originatingproductid":
                    return this.OriginatingProductId;
            }

            return null;
        }

        /// <summary>
        /// Returns the data as a record.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            // Every property is copied, including nulls. Because of the `as` cast, a T other than
            // a compatible record type makes the method return null.
            BusinessObjectIndexRecord record = new BusinessObjectIndexRecord();
            record["businessobjectid"] = this.BusinessObjectId;
            record["indexname"] = this.IndexName;
            record["systemcreated"] = this.SystemCreated;
            record["canbecustomized"] = this.CanBeCustomized;
            record["isunique"] = this.IsUnique;
            record["indexfields"] = this.IndexFields;
            record["originatingproductid"] = this.OriginatingProductId;
            record["shortindexname"] = this.ShortIndexName;
            record["indexfillfactor"] = this.IndexFillFactor;
            record["inactive"] = this.Inactive;
            record["iscreated"] = this.IsCreated;

            // The key is written only when DataId is set, so a new, unsaved object produces a
            // record without businessobjectindexid.
            if(this.DataId != Guid.Empty)
            {
                record[DatabasePrimaryKeyName] = this.DataId;
            }

            return record as T;
        }

        internal override Sdk.Query.DataQuery RetrieveByIdQuery(System.Guid id)
        {
            // Builds a single-row lookup: an AND filter with one condition, businessobjectindexid
            // equal to id.
            Sdk.Query.DataQuery query = new Sdk.Query.DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        internal override Sdk.Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            Sdk.Query.DataQuery query = new Sdk.Query.DataQuery(DatabaseTableName, GetFields()) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };
            // When inactive rows are excluded, an inactive = false condition is added. RetrieveAll
            // passes true, so the cache also holds inactive indexes.
            if(!includeInactive)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        internal override Sdk.Query.DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            // Builds a query from a RetrieveMultipleRequest, with optional display names,
            // ordering, paging and a parent filter.
            Sdk.Query.DataQuery query = new Sdk.Query.DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };

            // Formatted data adds display-name columns. Each DataField table alias, such as
            // businessobjectbusinessobjectid, matches the alias of the join added below. Left
            // joins keep rows whose reference is null.
            if(request.IncludeFormattedData.GetValueOrDefault() == true)
            {
                // In import mode the systemuser joins and their name columns for createdby and
                // modifiedby are skipped. The business object and product names are still added.
                if(!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }
                if(!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                if(!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);
                }
                if(!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
                }
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", Enums.JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
            }

            // Default order is by index name.
            query.AddThisTableOrder("indexname", SortOrder.Ascending);

            // With UsePaging set, PageNumber and RecordsPerPage must both have values, or .Value
            // throws InvalidOperationException.
            if(request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Any caller sort options replace the default order entirely rather than adding to it.
            if(request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The unique primary key is appended last as a tiebreaker, so rows with equal sort
            // values keep a fixed order across pages.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            // An explicit parent field name is first checked by ParameterHandler as a valid
            // database object name, then used as the condition column. With only ParentId given,
            // the filter falls back to BusinessObjectId.
            if(request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if(request.ParentId.HasValue)
            {
                query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }

        /// <summary>
        /// Called when creating the cache instance for this entity type.  Takes and id and returns an instance of the object from the database, which will be cached.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            // Uses the primary-key query, so the cached instance has the GetFields columns and no
            // audit columns.
            return platformManager.DbContext.RetrieveFirstForCache<BusinessObjectIndex>(this.RetrieveByIdQuery(id));
        }

        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> retVal = new List<MetadataBase>();
            // Passing true loads active and inactive rows alike.
            retVal.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObjectIndex>(this.RetrieveMultipleQuery(true)));
            return retVal;
        }

        internal override List<Component> GetDependencies()
        {
            List<Component> retVal = new List<Component>();

            // Only the owning business object is recorded as a dependency. The originating product
            // is not.
            this.AppendDependency(retVal, this.BusinessObjectId, ProductComponentType.BusinessObject);

            return retVal;
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // Restores the base table and key names, which the constructor would otherwise have
            // set.
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Indexfields as a list.
        /// </summary>
        public List<string> BusinessObjectFields
        {
            get
            {
                // A new list is built on every get, so changes to the returned list do not touch
                // IndexFields.
                List<string> fields = new List<string>();
                // A null or empty IndexFields gives an empty list.
                if(IndexFields.IsEmpty())
                {
                    return fields;
                }

                // Entries are trimmed and lowercased, then sort suffixes removed; "Name ASC, Code desc"
                // gives "name" and "code".
                IndexFields.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Trim().ToLower())
                    .ForEach(x => fields.Add(x.Replace(" asc", "").Replace(" desc", "")));
                return fields;
            }
        }

        /// <summary>
        /// Gets the table defintion for the platform PublishDataSet method.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                // A new view is built on each access. Column names come from
                // BusinessObjectIndexProperties so that they match the record field keys.
                PublishedDataView dataView = new PublishedDataView()
                {
                    DefaultView = true
                };
                dataView.AddColumn(BusinessObjectIndexProperties.IndexName, "Index Name", 250, 4, true);
                dataView.AddColumn(BusinessObjectIndexProperties.IsUnique, "Unique?", 100, 7, false, Enums.DataType.Boolean);
                dataView.AddColumn(BusinessObjectIndexProperties.IndexFields, "Fields", 300, 6, false);
                dataView.AddColumn(BusinessObjectIndexProperties.SystemCreated, "System Created?", 150, 6, false, Enums.DataType.Boolean);
                dataView.AddColumn(BusinessObjectIndexProperties.CanBeCustomized, "Customizable?", 100, 7, false, Enums.DataType.Boolean);
                // The standard columns are appended after the index-specific ones.
                dataView.AddStandardColumns();

                return dataView;
            }
        }
    }
}
