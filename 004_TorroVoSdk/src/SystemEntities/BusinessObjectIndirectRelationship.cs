/*
 * Represents an indirect relationship between business objects as a metadata entity whose values
 * are plain auto-properties rather than a base field store. When rows load, SetValue fills those
 * properties by column name; for saving, ToBusinessData copies them into a
 * BusinessObjectIndirectRelationshipRecord. RetrieveById and RetrieveAll feed the metadata cache
 * from the narrow queries, and the request-driven query serves lists, with importMode leaving out
 * the user-name joins. The static properties class supplies the column names, display-name aliases
 * and maximum lengths that DataView and callers use.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Runtime.Serialization;
using System.Xml.Serialization;

using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;

using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using Newtonsoft.Json;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The class has the DataContract attribute and its own properties carry DataMember, so the
    /// data contract serializes the auto-properties directly.
    /// </summary>
    [DataContract()]
    [Serializable()]
    public class BusinessObjectIndirectRelationship : MetadataBase
    {
        #region IDatabaseEntity Constants

        /// <summary>
        /// Table Name.
        /// </summary>
        public const string DatabaseTableName = "businessobjectindirectrelationship";

        /// <summary>
        /// Primary Key.
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessobjectindirectrelationshipid";

        #endregion
        #region Private Methods

        /// <summary>
        /// A list of fields to retrieve when getting data back from the database.
        /// </summary>
        /// <returns>An array of database field names.</returns>
        private string[] GetFields()
        {
            // This narrow column set has no audit columns. RetrieveByIdQuery and
            // RetrieveMultipleQuery(bool) use it, and both feed the cache loaders below.
            return new[]
            {
                DatabasePrimaryKeyName,
                "businessobjectfieldname",
                "businessobjectid",
                "cascadedatarestriction",
                "inactive",
                "originatingproductid",
                "referencebusinessobjectfieldname",
                "referencebusinessobjectname",
                "relationshipname"
            };
        }

        /// <summary>
        /// A list of fields to retrieve when getting data back from the database.
        /// </summary>
        /// <returns>An array of database field names.</returns>
        private string[] GetAllFields()
        {
            // This adds createdby, createdon, modifiedby and modifiedon to GetFields. Only the
            // request-driven query uses it, so these columns are selected even in import mode.
            return new[]
            {
                "businessobjectfieldname",
                "businessobjectid",
                DatabasePrimaryKeyName,
                "cascadedatarestriction",
                "createdby",
                "createdon",
                "inactive",
                "modifiedby",
                "modifiedon",
                "originatingproductid",
                "referencebusinessobjectfieldname",
                "referencebusinessobjectname",
                "relationshipname"
            };
        }

        #endregion
        #region Metadata

        #region Constructor

        /// <summary>
        /// The table and key names passed here equal the class constants, which OnDeserializing
        /// sets again.
        /// </summary>
        public BusinessObjectIndirectRelationship()
            : base("businessobjectindirectrelationship", "businessobjectindirectrelationshipid")
        { }

        #endregion
        #region Public Properties

        [DataMember()]
        public string RelationshipName { get; set; }

        [DataMember()]
        public string BusinessObjectFieldName { get; set; }

        [DataMember()]
        public string ReferenceBusinessObjectFieldName { get; set; }

        [DataMember()]
        public string ReferenceBusinessObjectName { get; set; }

        /// <summary>
        /// This is the only value GetDependencies reports. OriginatingProductId, which SetValue and
        /// ToBusinessData also use, is declared on the base class.
        /// </summary>
        [DataMember()]
        public Guid? BusinessObjectId { get; set; }

        [DataMember()]
        public bool? CascadeDataRestriction { get; set; }

        [DataMember()]
        public bool? Inactive { get; set; }

        #endregion
        #region Serialization Logic

        /// <summary>
        /// Under the ShouldSerializeX convention, each nullable property that holds null is left
        /// out of XML and Json.NET output.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId.HasValue;
        }

        public bool ShouldSerializeCascadeDataRestriction()
        {
            return CascadeDataRestriction.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        #endregion
        #region Internal Methods

        /// <summary>
        /// A null value returns early, so the existing value stays unchanged. The field name is
        /// lowercased, so matching ignores case. Names with no case are skipped silently. The casts
        /// are direct, so a string column that arrives as a non-string value throws
        /// InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }

            switch (field.ToLower())
            {
                case "relationshipname":
                    RelationshipName = (string)value;
                    break;
                case "businessobjectfieldname":
                    BusinessObjectFieldName = (string)value;
                    break;
                case "referencebusinessobjectfieldname":
                    ReferenceBusinessObjectFieldName = (string)value;
                    break;
                case "referencebusinessobjectname":
                    ReferenceBusinessObjectName = (string)value;
                    break;
                case "businessobjectid":
                    BusinessObjectId = ToGuid(value);
                    break;
                case "cascadedatarestriction":
                    CascadeDataRestriction = (bool?)value;
                    break;
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                // A switch label must be a compile-time constant, so this case relies on
                // DatabasePrimaryKeyName staying a const. Setting the key also copies DataId into
                // Id, keeping the two equal.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Only the two reference columns map to a Guid; any other field name yields null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "businessobjectid":
                    return this.BusinessObjectId;
                case "originatingproductid":
                    return this.OriginatingProductId;
            }

            return null;
        }

        /// <summary>
        /// This copies every property into a new record by column name. The primary key is written
        /// only when DataId is non-empty, so a new entity leaves the key unset. If T is not
        /// compatible with the record type, the as cast returns null.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            BusinessData b = new BusinessObjectIndirectRelationshipRecord();

            b["relationshipname"] = this.RelationshipName;
            b["businessobjectfieldname"] = this.BusinessObjectFieldName;
            b["referencebusinessobjectfieldname"] = this.ReferenceBusinessObjectFieldName;
            b["referencebusinessobjectname"] = this.ReferenceBusinessObjectName;
            b["businessobjectid"] = this.BusinessObjectId;
            b["cascadedatarestriction"] = this.CascadeDataRestriction;
            b["originatingproductid"] = this.OriginatingProductId;
            b["inactive"] = this.Inactive;
            if (this.DataId != Guid.Empty)
            {
                b[DatabasePrimaryKeyName] = this.DataId;
            }

            return b as T;
        }

        /// <summary>
        /// This returns the narrow fields filtered to the one primary key. It is used by
        /// RetrieveById for the cache.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query =
                new DataQuery(DatabaseTableName, GetFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// With includeInactive false, rows with inactive = false are the only ones returned.
        /// RetrieveAll passes true, so the cache also holds inactive relationships.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query =
                new DataQuery(DatabaseTableName, GetFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };

            if (includeInactive == false)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        /// <summary>
        /// Unlike RetrieveMultipleQuery(bool), this query applies no inactive filter. With
        /// formatted data, the business object and product names are always joined. In importMode
        /// the two systemuser joins and their createdby/modifiedby name fields are omitted,
        /// although the raw audit columns are still selected.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var query =
                new DataQuery(DatabaseTableName, GetAllFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };

            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                if (importMode == false)
                {
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }

                if (importMode == false)
                {
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }

                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);

                if (importMode == false)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                }

                if (importMode == false)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                }
            }

            // relationshipname is the default sort. Non-empty SortOptions replace it, and the
            // primary key is always appended last as a stable tiebreaker for paging.
            query.AddThisTableOrder("relationshipname");

            // The comparison to true covers a null UsePaging. When paging is on, a null PageNumber
            // or RecordsPerPage makes .Value throw.
            if (request.UsePaging == true)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if(request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            query.AddThisTableOrder(query.PrimaryKeyName);

            // The search adds a nested Or group under the And filter. It holds one Like condition
            // on RelationshipName with SearchBy passed as given, so it narrows the rows alongside
            // the other conditions.
            if (request.SearchBy.IsNotEmpty())
            {
                var filter = query.Filter.AddFilter(LogicalOperator.Or);
                filter.AddCondition(query.TableAlias, "RelationshipName", ConditionOperatorType.Like, request.SearchBy);
            }

            // The caller-supplied parent field name is validated as a database object name before
            // it becomes a column. With only ParentId set, the filter uses BusinessObjectId.
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }

        #endregion
        #region MetadataBase

        /// <summary>
        /// This loads one row through the cache-oriented DbContext call using the narrow by-id
        /// query.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<BusinessObjectIndirectRelationship>(RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Passing true includes inactive rows, so the cached list covers every relationship.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var list = new List<MetadataBase>();
            list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObjectIndirectRelationship>(RetrieveMultipleQuery(true)));

            return list;
        }

        /// <summary>
        /// Only the owning business object is passed to AppendDependency; the referenced business
        /// object, which is held by name only, is not.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var components = new List<Component>();

            this.AppendDependency(components, this.BusinessObjectId, ProductComponentType.BusinessObject);

            return components;
        }

        #endregion
        #region On Deserializing

        /// <summary>
        /// Deserialization does not run the constructor, so this hook restores the table and key
        /// names before member values are read.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion

        #endregion
        #region Extended

        /// <summary>
        /// This holds the display name that the request query returns under the alias
        /// businessobjectid_cwname, as listed in the properties class.
        /// </summary>
        [DataMember()]
        public string BusinessObjectIdName { get; set; }

        #endregion
        #region Technical

        /// <summary>
        /// A new view is built on each access. Columns are added by property name with a heading, a
        /// width and an order number, and AddStandardColumns appends the shared columns after them.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var view = new PublishedDataView() { DefaultView = true };
                view.AddColumn(BusinessObjectIndirectRelationshipProperties.RelationshipName, "Relationship Name", 400, 1, true);
                view.AddColumn(BusinessObjectIndirectRelationshipProperties.BusinessObjectFieldName, "Business Object Field", 250, 2);
                view.AddColumn(BusinessObjectIndirectRelationshipProperties.ReferenceBusinessObjectName, "Reference Business Object", 250, 3);
                view.AddColumn(BusinessObjectIndirectRelationshipProperties.ReferenceBusinessObjectFieldName, "Reference Business Object Field", 250, 3);
                view.AddColumn(BusinessObjectIndirectRelationshipProperties.CascadeDataRestriction, "Cascade Restriction?", 120, 5, false, DataType.Boolean);
                view.AddStandardColumns();

                return view;
            }
        }

        #endregion
    }

    /// <summary>
    /// These lowercase names match the strings used in GetFields, SetValue and ToBusinessData. The
    /// _cwname entries match the DataField output aliases. PrimaryFieldName is relationshipname,
    /// the same column used for the default sort and for SearchBy.
    /// </summary>
    public static class BusinessObjectIndirectRelationshipProperties
    {
        public static readonly string DatabaseTableName = "businessobjectindirectrelationship";
        public static readonly string DatabasePrimaryKeyName = "businessobjectindirectrelationshipid";
        public static readonly string PrimaryFieldName = "relationshipname";
        public static readonly string RelationshipName = "relationshipname";
        public static readonly string BusinessObjectFieldName = "businessobjectfieldname";
        public static readonly string ReferenceBusinessObjectFieldName = "referencebusinessobjectfieldname";
        public static readonly string ReferenceBusinessObjectName = "referencebusinessobjectname";
        public static readonly string BusinessObjectId = "businessobjectid";
        public static readonly string CascadeDataRestriction = "cascadedatarestriction";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";

        /// <summary>
        /// These maximum lengths are published for callers; nothing in this class enforces them.
        /// </summary>
        public static readonly int RelationshipName_MaxLength = 200;
        public static readonly int BusinessObjectFieldName_MaxLength = 128;
        public static readonly int ReferenceBusinessObjectFieldName_MaxLength = 128;
        public static readonly int ReferenceBusinessObjectName_MaxLength = 128;
        public static readonly int BusinessObjectIdName_MaxLength = 128;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
