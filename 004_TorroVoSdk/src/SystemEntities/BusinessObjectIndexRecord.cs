/*
 * Defines the database-backed record for a business object index. Every column value lives in the
 * field store inherited from BusinessData, and each typed property reads or writes it by lowercase
 * column name. The change and old-value properties report edits against that same store. Three
 * query builders produce DataQuery objects for one row by id, for all rows, and for request-driven
 * paged lists, optionally joining users, business objects and products to fetch display names.
 * Create and update run the base validation first and then ValidateFields, which depends on
 * BusinessObjectFields parsing the comma-separated IndexFields text.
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
using System.Linq.Expressions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The column properties are marked IgnoreDataMember, so the data contract does not emit them
    /// as separate members; their values sit in the base field store reached through this[...] and
    /// GetFieldValue.
    /// </summary>
    [DataContract()]
    [Serializable()]
    public class BusinessObjectIndexRecord : BusinessData
    {
        #region IDatabaseEntity Constants

        /// <summary>
        /// Table Name.
        /// </summary>
        public const string DatabaseTableName = "businessobjectindex";

        /// <summary>
        /// Primary Key.
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessobjectindexid";

        #endregion
        #region Private Methods

        /// <summary>
        /// A list of fields to retrieve when getting data back from the database.
        /// </summary>
        /// <returns>An array of database field names.</returns>
        private string[] GetFields()
        {
            // This is the narrow column set, with the primary key first and no audit columns
            // (createdby, createdon, modifiedby, modifiedon). It is the starting field list for
            // both RetriveByIdQuery and RetriveMultipleQuery.
            return new[]
            {
                DatabasePrimaryKeyName,
                "businessobjectid",
                "canbecustomized",
                "inactive",
                "indexfields",
                "indexfillfactor",
                "indexname",
                "isunique",
                "originatingproductid",
                "shortindexname",
                "systemcreated"
            };
        }

        /// <summary>
        /// A list of fields to retrieve when getting data back from the database.
        /// </summary>
        /// <returns>An array of database field names.</returns>
        private string[] GetAllFields()
        {
            // This holds the same columns as GetFields plus the four audit columns.
            // RetrieveMultipleQuery(request) always selects it, and RetriveByIdQuery adds it only
            // when formatted data is requested.
            return new[]
            {
                "businessobjectid",
                DatabasePrimaryKeyName,
                "canbecustomized",
                "createdby",
                "createdon",
                "inactive",
                "indexfields",
                "indexfillfactor",
                "indexname",
                "isunique",
                "modifiedby",
                "modifiedon",
                "originatingproductid",
                "shortindexname",
                "systemcreated"
            };
        }

        #endregion
        #region BusinessData

        #region Constructor

        /// <summary>
        /// The table and key names passed here equal DatabaseTableName and DatabasePrimaryKeyName;
        /// OnDeserializing sets the same pair again.
        /// </summary>
        public BusinessObjectIndexRecord()
            : base("businessobjectindex", "businessobjectindexid")
        { }

        #endregion
        #region Public Properties

        /// <summary>
        /// Each column property follows one pattern: the getter reads the named column from the
        /// base store and the setter writes through the indexer. A value only shows up after a
        /// retrieval if its column string matches an entry in the query's field list, so renames
        /// must be made in both places.
        /// </summary>
        [IgnoreDataMember()]
        public Guid? BusinessObjectId
        {
            get { return GetGuidValue("businessobjectid"); }
            set { this["businessobjectid"] = value; }
        }

        [IgnoreDataMember()]
        public string IndexName
        {
            get { return GetFieldValue<string>("indexname"); }
            set { this["indexname"] = value; }
        }

        [IgnoreDataMember()]
        public bool? SystemCreated
        {
            get { return GetFieldValue<bool?>("systemcreated"); }
            set { this["systemcreated"] = value; }
        }

        [IgnoreDataMember()]
        public bool? CanBeCustomized
        {
            get { return GetFieldValue<bool?>("canbecustomized"); }
            set { this["canbecustomized"] = value; }
        }

        [IgnoreDataMember()]
        public bool? IsUnique
        {
            get { return GetFieldValue<bool?>("isunique"); }
            set { this["isunique"] = value; }
        }

        [IgnoreDataMember()]
        public string IndexFields
        {
            get { return GetFieldValue<string>("indexfields"); }
            set { this["indexfields"] = value; }
        }

        [IgnoreDataMember()]
        public Guid? OriginatingProductId
        {
            get { return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }

        [IgnoreDataMember()]
        public string ShortIndexName
        {
            get { return GetFieldValue<string>("shortindexname"); }
            set { this["shortindexname"] = value; }
        }

        /// <summary>
        /// The fill factor is stored as a nullable int; no range is enforced here, and
        /// ValidateFields does not check it.
        /// </summary>
        [IgnoreDataMember()]
        public int? IndexFillFactor
        {
            get { return GetFieldValue<int?>("indexfillfactor"); }
            set { this["indexfillfactor"] = value; }
        }

        [IgnoreDataMember()]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        #endregion
        #region Calculated Properties

        /// <summary>
        /// Unlike the other columns, iscreated appears in neither GetFields nor GetAllFields, so
        /// none of this class's queries select it. It is also excluded from both XML and
        /// data-contract serialization.
        /// </summary>
        [XmlIgnore()]
        [IgnoreDataMember()]
        public bool? IsCreated
        {
            get { return GetFieldValue<bool?>("iscreated"); }
            set { this["iscreated"] = value; }
        }

        #endregion
        #region Field Changed Logic

        /// <summary>
        /// Each HasChanged flag hands its column name to the base HasChanged. The string must be
        /// exactly the one the matching property writes, or the flag will report on a different
        /// key.
        /// </summary>
        [XmlIgnore()]
        public bool BusinessObjectIdHasChanged
        {
            get { return HasChanged("businessobjectid"); }
        }

        [XmlIgnore()]
        public bool IndexNameHasChanged
        {
            get { return HasChanged("indexname"); }
        }

        [XmlIgnore()]
        public bool SystemCreatedHasChanged
        {
            get { return HasChanged("systemcreated"); }
        }

        [XmlIgnore()]
        public bool CanBeCustomizedHasChanged
        {
            get { return HasChanged("canbecustomized"); }
        }

        [XmlIgnore()]
        public bool IsUniqueHasChanged
        {
            get { return HasChanged("isunique"); }
        }

        [XmlIgnore()]
        public bool IndexFieldsHasChanged
        {
            get { return HasChanged("indexfields"); }
        }

        [XmlIgnore()]
        public bool OriginatingProductIdHasChanged
        {
            get { return HasChanged("originatingproductid"); }
        }

        [XmlIgnore()]
        public bool ShortIndexNameHasChanged
        {
            get { return HasChanged("shortindexname"); }
        }

        [XmlIgnore()]
        public bool IndexFillFactorHasChanged
        {
            get { return HasChanged("indexfillfactor"); }
        }

        [XmlIgnore()]
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        [XmlIgnore()]
        public bool IsCreatedHasChanged
        {
            get { return HasChanged("iscreated"); }
        }

        /// <summary>
        /// The OldValue properties pair with the HasChanged flags. They read the earlier value of
        /// the same column through GetPreviousGuidValue or GetPreviousFieldValue, using the same
        /// type as the current-value getter.
        /// </summary>
        [XmlIgnore()]
        public Guid? BusinessObjectIdOldValue
        {
            get { return GetPreviousGuidValue("businessobjectid"); }
        }

        [XmlIgnore()]
        public string IndexNameOldValue
        {
            get { return GetPreviousFieldValue<string>("indexname"); }
        }

        [XmlIgnore()]
        public bool? SystemCreatedOldValue
        {
            get { return GetPreviousFieldValue<bool?>("systemcreated"); }
        }

        [XmlIgnore()]
        public bool? CanBeCustomizedOldValue
        {
            get { return GetPreviousFieldValue<bool?>("canbecustomized"); }
        }

        [XmlIgnore()]
        public bool? IsUniqueOldValue
        {
            get { return GetPreviousFieldValue<bool?>("isunique"); }
        }

        [XmlIgnore()]
        public string IndexFieldsOldValue
        {
            get { return GetPreviousFieldValue<string>("indexfields"); }
        }

        [XmlIgnore()]
        public Guid? OriginatingProductIdOldValue
        {
            get { return GetPreviousGuidValue("originatingproductid"); }
        }

        [XmlIgnore()]
        public string ShortIndexNameOldValue
        {
            get { return GetPreviousFieldValue<string>("shortindexname"); }
        }

        [XmlIgnore()]
        public int? IndexFillFactorOldValue
        {
            get { return GetPreviousFieldValue<int?>("indexfillfactor"); }
        }

        [XmlIgnore()]
        public bool? InactiveOldValue
        {
            get { return GetPreviousFieldValue<bool?>("inactive"); }
        }

        [XmlIgnore()]
        public bool? IsCreatedOldValue
        {
            get { return GetPreviousFieldValue<bool?>("iscreated"); }
        }

        #endregion
        #region Serialization Logic

        /// <summary>
        /// Under the ShouldSerializeX convention that XmlSerializer and Json.NET recognise, a
        /// nullable property that holds null is left out of the output. The string properties have
        /// no such method.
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

        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId.HasValue;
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
        #region Reference Field Name and Changed Logic

        /// <summary>
        /// These display-name properties get and set the resolved name for a reference column
        /// through base helpers keyed by the column name. They are excluded from XML and
        /// data-contract output.
        /// </summary>
        [XmlIgnore()]
        [IgnoreDataMember()]
        public string BusinessObjectIdName
        {
            get { return GetReferenceFieldValueName("businessobjectid"); }
            set { SetReferenceFieldValueName("businessobjectid", value); }
        }

        [XmlIgnore()]
        [IgnoreDataMember()]
        public string OriginatingProductIdName
        {
            get { return GetReferenceFieldValueName("originatingproductid"); }
            set { SetReferenceFieldValueName("originatingproductid", value); }
        }

        [XmlIgnore()]
        public bool BusinessObjectIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("businessobjectid"); }
        }

        [XmlIgnore()]
        public bool OriginatingProductIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
        }

        [XmlIgnore()]
        public string BusinessObjectIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("businessobjectid"); }
        }

        [XmlIgnore()]
        public string OriginatingProductIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
        }

        #endregion
        #region IDatabaseEntity

        /// <summary>
        /// Without formatted data, the query selects only GetFields for the given id. With
        /// formatted data, it adds the audit columns plus four display-name fields. Each
        /// display-name field is read from an alias that one of the left joins below declares, so a
        /// field and its join must change together.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query =
                new DataQuery (DatabaseTableName, GetFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };

            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());

                // Each DataField takes a source column, a join alias and an output name. For
                // example, fullname from alias systemusercreatedby is returned as
                // createdby_cwname.
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                // The joins are left joins, so a row whose createdby or originatingproductid has
                // no match is still returned, with a null name. The two systemuser joins need
                // distinct aliases to keep the creator and the modifier apart.
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
            }

            // The filter was created with LogicalOperator.And, so every condition added to it must
            // hold; here the only one is the primary key equal to id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// This query adds no condition and no ordering, so it returns every row, inactive ones
        /// included, in whatever order the database gives.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return
                new DataQuery(DatabaseTableName, GetFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };
        }

        /// <summary>
        /// This request-driven list always selects GetAllFields and always filters inactive =
        /// false, so inactive indexes never appear through this path.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query =
                new DataQuery(DatabaseTableName, GetAllFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };

            query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            // GetValueOrDefault treats a null IncludeFormattedData as false, which skips the
            // display-name fields and joins.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
            }

            // indexname is only the default sort. If SortOptions has entries, the orders list is
            // cleared and replaced with them.
            query.AddThisTableOrder("indexname");

            // The comparison to true also covers a null UsePaging. When paging is on, a null
            // PageNumber or RecordsPerPage makes .Value throw InvalidOperationException.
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

            // The primary key is appended after the chosen sort as a final tiebreaker, so rows
            // with equal sort values keep a fixed order across pages. For example, SortOptions
            // [shortindexname desc] gives shortindexname desc followed by businessobjectindexid.
            query.AddThisTableOrder(query.PrimaryKeyName);

            // The caller-supplied parent field name is checked as a valid database object name
            // before it is used as a column. If only ParentId is given, the filter falls back to
            // BusinessObjectId, and with no ParentId no parent filter is added.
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
        #region On Deserializing

        /// <summary>
        /// Deserialization does not run the constructor, so this hook restores the table and key
        /// names that the base needs before any field values arrive.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion
        #region InternalOnly

        /// <summary>
        /// businessobjectid is refused case-insensitively, so an update cannot move an index to
        /// another business object. For example, "BusinessObjectID" returns false, while every
        /// other field is left to the base rule.
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {
            var excludedFields = new[]
            {
                BusinessObjectIndexProperties.BusinessObjectId
            };

            if (excludedFields.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            return base.IsValidForUpdate(field);
        }

        /// <summary>
        /// The base validation runs first, then the index-specific checks; the first check that
        /// fails throws and stops validation.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
            this.ValidateFields();
        }

        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
            this.ValidateFields();
        }

        #endregion
        #region Technical

        /// <summary>
        /// This builds a new list on each call. It splits IndexFields on commas, drops empty
        /// entries, lowercases each entry, then removes " asc" and " desc". For example, "Name
        /// ASC,CreatedOn desc" becomes ["name", "createdon"], and empty IndexFields gives an empty
        /// list.
        /// </summary>
        [IgnoreDataMember()]
        [XmlIgnore()]
        [JsonIgnore]
        public List<string> BusinessObjectFields
        {
            get
            {
                var fields = new List<string>();

                if (IndexFields.IsEmpty())
                {
                    return fields;
                }

                IndexFields.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.ToLower()).ForEach(x => fields.Add(x.Replace(" asc", "").Replace(" desc", "")));

                return fields;
            }
        }

        /// <summary>
        /// The checks run in order and the first failure throws. A BusinessObjectId is required,
        /// IndexName must be non-empty and a valid database object name, and IndexFields must yield
        /// at least one entry. For example, IndexFields = ",," passes the emptiness check, but
        /// splitting gives zero entries, so the Count check at the end rejects it.
        /// </summary>
        private void ValidateFields()
        {
            ParameterHandler.ThrowIfGuidEmpty(BusinessObjectId, "BusinessObjectId", "Validation");
            ParameterHandler.ThrowIfEmpty(IndexName, "Index Name", "Validation");
            ParameterHandler.ThrowIfEmpty(IndexFields, "Index Fields", "Validation");
            ParameterHandler.ThrowIfEmpty(IndexName, "Index Name", "Validation");
            ParameterHandler.ThrowIfNotValidDBObjectName(IndexName, "Index Name", "Validation");
            ParameterHandler.ThrowIfNotPositive(BusinessObjectFields.Count, "Index Fields", "Validation");
        }

        #endregion

        #endregion
    }
}
