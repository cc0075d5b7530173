/*
 * Maps one business-object relationship metadata row between database field/value pairs, a keyed
 * record, cache entries and published grid views. Rows come in through SetValue, one field at a
 * time, and go out through ToBusinessData under the same lowercase column names. RetrieveById and
 * RetrieveAll build a DataQuery with RetrieveByIdQuery or RetrieveMultipleQuery and hand it to the
 * platform DbContext's cache readers. The request-driven RetrieveMultipleQuery adds joins, paging,
 * sorting and filters for list screens. BusinessObjectRelationshipProperties publishes the same
 * column names, the joined display-name aliases and the length limits, so callers need not repeat
 * string literals.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{                                         
    /// <summary>
    ///     Business Object Relationship Class
    /// </summary>
    [Serializable]
    [DataContract]
    public class BusinessObjectRelationship : MetadataBase, ICacheData
    {
        /// <summary>
        /// Table name passed to the base constructor and used by every query built here;
        /// OnDeserializing restores it, because deserialization skips the constructor.
        /// </summary>
        public const string DatabaseTableName = "businessobjectrelationship";
        /// <summary>
        /// Primary key column, used as PrimaryKeyName in every query; SetValue matches it to fill
        /// DataId and Id, and ToBusinessData writes it back only for a non-empty DataId.
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessobjectrelationshipid";

        /// <summary>
        ///     Returns the list of fields
        /// </summary>
        /// <returns>The list of field names</returns>
        private string[] GetFields()
        {
            // Column list for the cache-oriented queries (RetrieveByIdQuery and
            // RetrieveMultipleQuery(bool)); unlike GetAllFields it leaves out createdby,
            // createdon, modifiedby and modifiedon, so cached instances do not carry audit values.
            return new[]
            {
                DatabasePrimaryKeyName,
                "apiroute",
                "businessobjectfieldid",
                "businessobjectid",
                "canbecustomized",
                "cascadeassign",
                "cascadedatarestriction",
                "cascadedelete",
                "defaultapiroute",
                "displayname",
                "excludefromadvancesearch",
                "excludefromworkflow",
                "inactive",
                "iscreated",
                "isdbconstraint",
                "ismultilookup",
                "isparental",
                "multilookupdefault",
                "multilookupdisplayorder",
                "originatingproductid",
                "processorder",
                "referencebusinessobjectid",
                "relationshipname",
                "restrictionapplyorder",
                "setemptyondelete",
                "shortrelationshipname",
                "systemcreated",
                "visible"
            };
        }

        /// <summary>
        /// Column list for the request-driven list query: the same columns as GetFields plus the
        /// four audit columns, with the primary key placed in alphabetical position rather than
        /// first.
        /// </summary>
        private string[] GetAllFields()
        {
            return new[]
            {
                "apiroute",
                "businessobjectfieldid",
                "businessobjectid",
                DatabasePrimaryKeyName,
                "canbecustomized",
                "cascadeassign",
                "cascadedatarestriction",
                "cascadedelete",
                "createdby",
                "createdon",
                "defaultapiroute",
                "displayname",
                "excludefromadvancesearch",
                "excludefromworkflow",
                "inactive",
                "iscreated",
                "isdbconstraint",
                "ismultilookup",
                "isparental",
                "modifiedby",
                "modifiedon",
                "multilookupdefault",
                "multilookupdisplayorder",
                "originatingproductid",
                "processorder",
                "referencebusinessobjectid",
                "relationshipname",
                "restrictionapplyorder",
                "setemptyondelete",
                "shortrelationshipname",
                "systemcreated",
                "visible"
            };
        }

        /// <summary>
        ///     Creates the instance with default values
        /// </summary>
        public BusinessObjectRelationship() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        ///     Gets or sets the property value <see cref="BusinessObjectFieldId" />
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectFieldId { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="ReferenceBusinessObjectId" />
        /// </summary>
        [DataMember]
        public Guid? ReferenceBusinessObjectId { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="RelationshipName" />
        /// </summary>
        [DataMember]
        public string RelationshipName { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="BusinessObjectId" />
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="SystemCreated" />
        /// </summary>
        [DataMember]
        public bool? SystemCreated { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="MultilookupDefault" />
        /// </summary>
        [DataMember]
        public bool? MultilookupDefault { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="ProcessOrder" />
        /// </summary>
        [DataMember]
        public int? ProcessOrder { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="IsDBConstraint" />
        /// </summary>
        [DataMember]
        public bool? IsDBConstraint { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="CascadeDelete" />
        /// </summary>
        [DataMember]
        public bool? CascadeDelete { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="CascadeAssign" />
        /// </summary>
        [DataMember]
        public bool? CascadeAssign { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="CascadeDataRestriction" />
        /// </summary>
        [DataMember]
        public bool? CascadeDataRestriction { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="CanBeCustomized" />
        /// </summary>
        [DataMember]
        public bool? CanBeCustomized { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="IsMultiLookup" />
        /// </summary>
        [DataMember]
        public bool? IsMultiLookup { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="Visible" />
        /// </summary>
        [DataMember]
        public bool? Visible { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="RestrictionApplyOrder" />
        /// </summary>
        [DataMember]
        public int? RestrictionApplyOrder { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="ExcludeFromWorkflow" />
        /// </summary>
        [DataMember]
        public bool? ExcludeFromWorkflow { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="IsParental" />
        /// </summary>
        [DataMember]
        public bool? IsParental { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="ExcludeFromAdvanceSearch" />
        /// </summary>
        [DataMember]
        public bool? ExcludeFromAdvanceSearch { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="SetEmptyOnDelete" />
        /// </summary>
        [DataMember]
        public bool? SetEmptyOnDelete { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="DisplayName" />
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="ApiRoute" />
        /// </summary>
        [DataMember]
        public string ApiRoute { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="DefaultApiRoute" />
        /// </summary>
        [DataMember]
        public string DefaultApiRoute { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="MultilookupDisplayOrder" />
        /// </summary>
        [DataMember]
        public int? MultilookupDisplayOrder { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="ShortRelationshipName" />
        /// </summary>
        [DataMember]
        public string ShortRelationshipName { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="Inactive" />
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }

        /// <summary>
        ///     Gets or sets the property value <see cref="IsCreated" />
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public bool? IsCreated { get; set; }


        /// <summary>
        /// Json.NET calls the ShouldSerializeX methods by naming convention, so each nullable
        /// value-type property below is left out of JSON output while it is null; the string
        /// properties have no such method and follow the serializer's own null handling.
        /// </summary>
        public bool ShouldSerializeBusinessObjectFieldId() => BusinessObjectFieldId.HasValue;

        public bool ShouldSerializeReferenceBusinessObjectId() => ReferenceBusinessObjectId.HasValue;

        public bool ShouldSerializeBusinessObjectId() => BusinessObjectId.HasValue;

        public bool ShouldSerializeSystemCreated() => SystemCreated.HasValue;

        public bool ShouldSerializeMultilookupDefault() => MultilookupDefault.HasValue;

        public bool ShouldSerializeProcessOrder() => ProcessOrder.HasValue;

        public bool ShouldSerializeIsDBConstraint() => IsDBConstraint.HasValue;

        public bool ShouldSerializeCascadeDelete() => CascadeDelete.HasValue;

        public bool ShouldSerializeCascadeAssign() => CascadeAssign.HasValue;

        public bool ShouldSerializeCascadeDataRestriction() => CascadeDataRestriction.HasValue;

        public bool ShouldSerializeCanBeCustomized() => CanBeCustomized.HasValue;

        public bool ShouldSerializeIsMultiLookup() => IsMultiLookup.HasValue;

        public bool ShouldSerializeVisible() => Visible.HasValue;

        public bool ShouldSerializeRestrictionApplyOrder() => RestrictionApplyOrder.HasValue;

        public bool ShouldSerializeExcludeFromWorkflow() => ExcludeFromWorkflow.HasValue;

        public bool ShouldSerializeIsParental() => IsParental.HasValue;

        public bool ShouldSerializeExcludeFromAdvanceSearch() => ExcludeFromAdvanceSearch.HasValue;

        public bool ShouldSerializeSetEmptyOnDelete() => SetEmptyOnDelete.HasValue;

        public bool ShouldSerializeMultilookupDisplayOrder() => MultilookupDisplayOrder.HasValue;

        public bool ShouldSerializeInactive() => Inactive.HasValue;

        /// <summary>
        /// IsCreated carries JsonProperty instead of DataMember, so under the class's DataContract
        /// opt-in it is written by Json.NET, but not by the data-contract serializer, and XmlIgnore
        /// keeps it out of XmlSerializer output.
        /// </summary>
        public bool ShouldSerializeIsCreated() => IsCreated.HasValue;


        /// <summary>
        /// Fills one property from a field/value pair read from the database. The field name is
        /// lowercased before matching, so "RelationshipName" and "relationshipname" both land on
        /// the same property; names with no case are ignored silently. Casts are unboxing
        /// conversions, so each value must already be a boxed bool, int or string of the exact
        /// type: a boxed long for processorder, for example, raises InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value returns before any assignment, so a database NULL never clears a
            // property that already holds a value; an instance reused across rows keeps the
            // earlier row's value for that field.
            if (value == null)
            {
                return;
            }

            switch (field.ToLower())
            {
                case "businessobjectfieldid":
                    BusinessObjectFieldId = ToGuid(value);
                    return;

                case "referencebusinessobjectid":
                    ReferenceBusinessObjectId = ToGuid(value);
                    return;

                case "relationshipname":
                    RelationshipName = (string)value;
                    return;

                case "businessobjectid":
                    BusinessObjectId = ToGuid(value);
                    return;

                case "systemcreated":
                    // Unboxing to bool? accepts a boxed bool (true gives SystemCreated = true) but
                    // throws for a boxed int such as 1, so the data reader must supply real
                    // booleans.
                    SystemCreated = (Nullable<bool>)value;
                    return;

                case "multilookupdefault":
                    MultilookupDefault = (Nullable<bool>)value;
                    return;

                case "processorder":
                    // Accepts only a boxed Int32; a boxed short or long from a different column
                    // type would raise InvalidCastException here.
                    ProcessOrder = (Nullable<int>)value;
                    return;

                case "isdbconstraint":
                    IsDBConstraint = (Nullable<bool>)value;
                    return;

                case "cascadedelete":
                    CascadeDelete = (Nullable<bool>)value;
                    return;

                case "cascadeassign":
                    CascadeAssign = (Nullable<bool>)value;
                    return;

                case "cascadedatarestriction":
                    CascadeDataRestriction = (Nullable<bool>)value;
                    return;

                case "canbecustomized":
                    CanBeCustomized = (Nullable<bool>)value;
                    return;

                // OriginatingProductId is inherited rather than declared in this class, yet it is
                // loaded, exported and resolved like the other reference columns.
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    return;

                case "ismultilookup":
                    IsMultiLookup = (Nullable<bool>)value;
                    return;

                case "visible":
                    Visible = (Nullable<bool>)value;
                    return;

                case "restrictionapplyorder":
                    RestrictionApplyOrder = (Nullable<int>)value;
                    return;

                case "excludefromworkflow":
                    ExcludeFromWorkflow = (Nullable<bool>)value;
                    return;

                case "isparental":
                    IsParental = (Nullable<bool>)value;
                    return;

                case "excludefromadvancesearch":
                    ExcludeFromAdvanceSearch = (Nullable<bool>)value;
                    return;

                case "setemptyondelete":
                    SetEmptyOnDelete = (Nullable<bool>)value;
                    return;

                case "displayname":
                    DisplayName = (string)value;
                    return;

                case "apiroute":
                    ApiRoute = (string)value;
                    return;

                case "defaultapiroute":
                    DefaultApiRoute = (string)value;
                    return;

                case "multilookupdisplayorder":
                    MultilookupDisplayOrder = (Nullable<int>)value;
                    return;

                case "shortrelationshipname":
                    ShortRelationshipName = (string)value;
                    return;

                case "inactive":
                    Inactive = (Nullable<bool>)value;
                    return;

                case "iscreated":
                    IsCreated = (Nullable<bool>)value;
                    return;

                // The primary key case sets both DataId and Id to the same Guid; .Value requires
                // ToGuid to return a non-null result, otherwise InvalidOperationException is
                // raised.
                case (DatabasePrimaryKeyName):
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }


        /// <summary>
        /// Returns the Guid held in one of four reference columns (businessobjectfieldid,
        /// referencebusinessobjectid, businessobjectid, originatingproductid), matched without
        /// regard to case; any other name, the primary key included, yields null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "businessobjectfieldid":
                    return BusinessObjectFieldId;

                case "referencebusinessobjectid":
                    return ReferenceBusinessObjectId;

                case "businessobjectid":
                    return BusinessObjectId;

                case "originatingproductid":
                    return OriginatingProductId;
            }

            return null;
        }


        /// <summary>
        /// Copies every property into a new BusinessObjectRelationshipRecord under the lowercase
        /// column names that SetValue accepts. Nulls are written too, unlike SetValue, which skips
        /// them. The final "as T" cast returns null, instead of throwing, when T is not compatible
        /// with BusinessObjectRelationshipRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var r = new BusinessObjectRelationshipRecord();
            r["businessobjectfieldid"] = BusinessObjectFieldId;
            r["referencebusinessobjectid"] = ReferenceBusinessObjectId;
            r["relationshipname"] = RelationshipName;
            r["businessobjectid"] = BusinessObjectId;
            r["systemcreated"] = SystemCreated;
            r["multilookupdefault"] = MultilookupDefault;
            r["processorder"] = ProcessOrder;
            r["isdbconstraint"] = IsDBConstraint;
            r["cascadedelete"] = CascadeDelete;
            r["cascadeassign"] = CascadeAssign;
            r["cascadedatarestriction"] = CascadeDataRestriction;
            r["canbecustomized"] = CanBeCustomized;
            r["originatingproductid"] = OriginatingProductId;
            r["ismultilookup"] = IsMultiLookup;
            r["visible"] = Visible;
            r["restrictionapplyorder"] = RestrictionApplyOrder;
            r["excludefromworkflow"] = ExcludeFromWorkflow;
            r["isparental"] = IsParental;
            r["excludefromadvancesearch"] = ExcludeFromAdvanceSearch;
            r["setemptyondelete"] = SetEmptyOnDelete;
            r["displayname"] = DisplayName;
            r["apiroute"] = ApiRoute;
            r["defaultapiroute"] = DefaultApiRoute;
            r["multilookupdisplayorder"] = MultilookupDisplayOrder;
            r["shortrelationshipname"] = ShortRelationshipName;
            r["inactive"] = Inactive;
            r["iscreated"] = IsCreated;

            // Guid.Empty marks an instance with no key yet, so the record for an unsaved
            // relationship carries no primary key entry at all.
            if (DataId != Guid.Empty)
            {
                r[DatabasePrimaryKeyName] = DataId;
            }

            return r as T;
        }


        /// <summary>
        /// Builds a single-row query: the GetFields columns with one equality condition on the
        /// primary key inside an AND filter; RetrieveById runs it.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var q = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            q.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.EqualTo, id);

            return q;
        }


        /// <summary>
        /// With includeInactive false, the query adds inactive = false; RetrieveAll passes true, so
        /// the cache receives inactive relationships as well.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var q = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (!includeInactive)
            {
                q.AddThisTableCondition("inactive", ConditionOperatorType.EqualTo, false);
            }

            return q;
        }


        /// <summary>
        /// Builds the list-screen query from a request. The steps run in this order: optional
        /// display-name joins, a default sort, paging, a sort override, a key tiebreaker, a text
        /// search, and a parent filter.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var q = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // When formatted data is requested, each DataField reads a name column from a joined
            // table under an alias ending in _cwname. Every join is a LeftJoin, so a relationship
            // whose product, business object or field is missing is still returned, with a null
            // display name.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                // Each DataField refers to the table alias created by its matching
                // AddThisTableRelationship call (here "systemusercreatedby"), so a field and its
                // join must be added or skipped together, as the importMode checks do for both
                // user joins.
                if (!importMode) q.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                if (!importMode) q.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                q.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                q.Fields.Add(new DataField("propercasename", "businessobjectreferencebusinessobjectid", "referencebusinessobjectid_cwname"));
                q.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                q.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
                if (!importMode) q.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                if (!importMode) q.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                q.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                q.AddThisTableRelationship("businessobject", "businessobjectid", "referencebusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencebusinessobjectid");
                // The businessobject table is joined twice under different aliases, once on
                // referencebusinessobjectid and once on businessobjectid, so both names can come
                // back in the same row.
                q.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
                q.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid");
            }

            // Default sort, used only when the request supplies no SortOptions; the block below
            // clears it in that case.
            q.AddThisTableOrder("relationshipname", SortOrder.Ascending);

            // When UsePaging is true, PageNumber and RecordsPerPage must both hold values, because
            // .Value on an empty nullable throws InvalidOperationException.
            if (request.UsePaging)
            {
                q.PageNumber = request.PageNumber.Value;
                q.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Clear removes the default relationshipname order before the request's options are
            // added, so the caller's sort replaces it rather than being appended after it.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                q.Orders.Clear();
                q.Orders.AddRange(request.SortOptions);
            }
            // Added unconditionally after any other ordering, so rows with equal sort values, such
            // as two relationships both named "Owner", still come back in a fixed order by key,
            // and successive pages stay consistent.
            q.AddThisTableOrder(q.PrimaryKeyName, SortOrder.Ascending);

            // The search term goes into its own nested OR group with a single contains condition
            // on RelationshipName; that group is combined by AND with the other conditions in the
            // filter.
            if (request.SearchBy.IsNotEmpty())
            {
                q.Filter.AddFilter(LogicalOperator.Or).AddCondition(q.TableAlias, "RelationshipName", ConditionOperatorType.ContainValue, request.SearchBy);
            }

            // A caller-supplied column name is checked with ThrowIfInvalidDatabaseObjectName
            // before it is placed in the query. A ParentId with no field name filters on
            // BusinessObjectId, and a field name with no ParentId adds no parent filter at all.
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                q.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.EqualTo, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                q.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.EqualTo, request.ParentId.Value);
            }

            return q;
        }


        /// <summary>
        /// Reads one relationship by key through the DbContext cache reader, using the column set
        /// from RetrieveByIdQuery.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<BusinessObjectRelationship>(RetrieveByIdQuery(id));
        }


        /// <summary>
        /// Loads every relationship, inactive ones included, for the cache, and returns them typed
        /// as MetadataBase.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var lis = new List<MetadataBase>();

            lis.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObjectRelationship>(RetrieveMultipleQuery(true)));

            return lis;
        }


        /// <summary>
        /// Lists the components this relationship depends on: the referenced business object, the
        /// owning business object and the business object field, in that order;
        /// OriginatingProductId is not added.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var l = new List<Component>();

            AppendDependency(l, ReferenceBusinessObjectId, ProductComponentType.BusinessObject);
            AppendDependency(l, BusinessObjectId, ProductComponentType.BusinessObject);
            AppendDependency(l, BusinessObjectFieldId, ProductComponentType.BusinessObjectField);

            return l;
        }

        /// <summary>
        /// The data-contract serializer creates the object without running the constructor, so the
        /// table and key names that the constructor passes to the base are set here, before member
        /// values are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        ///     Specifies if the properties <see cref="CacheGroupId1" />, <see cref="CacheGroupId2" /> and
        ///     <see cref="Name" /> should be stored by the specific value
        /// </summary>
        public bool StoreByName => false;

        /// <summary>
        ///     Specifies if the properties <see cref="CacheGroupId1" />, <see cref="CacheGroupId2" /> and
        ///     <see cref="Name" /> should be stored by the specific value
        /// </summary>
        public bool StoreByGroupId1 => false;

        /// <summary>
        ///     Specifies if the properties <see cref="CacheGroupId1" />, <see cref="CacheGroupId2" /> and
        ///     <see cref="Name" /> should be stored by the specific value
        /// </summary>
        public bool StoreByGroupId2 => false;

        /// <summary>
        ///     Gets the specified value of the cached object
        /// </summary>
        public string Name => RelationshipName;

        /// <summary>
        ///     Gets the specified value of the cached object
        /// </summary>
        public Guid CacheGroupId1 => Guid.Empty;

        /// <summary>
        ///     Gets the specified value of the cached object
        /// </summary>
        public Guid CacheGroupId2 => Guid.Empty;

        /// <summary>
        ///     Gets the specified value of the cached object, if possible specify the field
        /// </summary>
        public string GroupId1Field => "";

        /// <summary>
        ///     Gets the specified value of the cached object, if possible specify the field
        /// </summary>
        public string GroupId2Field => "";

        /// <summary>
        ///     Gets the specified value of the cached object, if possible specify the field
        /// </summary>
        public string CacheNameField => "";

        /// <summary>
        /// Builds a new default grid definition on each access. The three _cwname columns show
        /// values only when the rows came from the request query with IncludeFormattedData set,
        /// because only that path fills those aliases.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var view = new PublishedDataView { DefaultView = true };
                view.AddColumn(BusinessObjectRelationshipProperties.RelationshipName, "Relationship Name", 400, 1, true, DataType.Unknown);
                view.AddColumn(BusinessObjectRelationshipProperties.BusinessObjectFieldIdName, "Business Object Field", 250, 2, false, DataType.Unknown);
                view.AddColumn(BusinessObjectRelationshipProperties.ReferenceBusinessObjectIdName, "Reference Business Object", 250, 3, false, DataType.Unknown);
                view.AddColumn(BusinessObjectRelationshipProperties.IsDBConstraint, "Constraint?", 200, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectRelationshipProperties.CascadeAssign, "Cascade Assign?", 200, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectRelationshipProperties.CascadeDelete, "Cascade Delete?", 200, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectRelationshipProperties.CascadeDataRestriction, "Cascade Restriction?", 200, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectRelationshipProperties.IsParental, "Is Parental?", 200, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectRelationshipProperties.Visible, "Visible?", 100, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectRelationshipProperties.MultilookupDisplayOrder, "Display Order", 100, 5, false, DataType.Unknown);
                view.AddStandardColumns();

                return view;
            }
        }

        /// <summary>
        /// Variant of DataView for the one-to-many side: its "Reference Business Object" column
        /// shows BusinessObjectIdName instead of ReferenceBusinessObjectIdName, it adds the default
        /// and custom API route columns, and it drops the constraint column.
        /// </summary>
        public static PublishedDataView OneToManyDataView
        {
            get
            {
                var view = new PublishedDataView { DefaultView = true };
                view.AddColumn(BusinessObjectRelationshipProperties.RelationshipName, "Relationship Name", 400, 1, true, DataType.Unknown);
                view.AddColumn(BusinessObjectRelationshipProperties.BusinessObjectFieldIdName, "Business Object Field", 250, 2, false, DataType.Unknown);
                view.AddColumn(BusinessObjectRelationshipProperties.BusinessObjectIdName, "Reference Business Object", 250, 3, false, DataType.Unknown);
                view.AddColumn(BusinessObjectRelationshipProperties.CascadeAssign, "Cascade Assign?", 200, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectRelationshipProperties.CascadeDelete, "Cascade Delete?", 200, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectRelationshipProperties.CascadeDataRestriction, "Cascade Restriction?", 200, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectRelationshipProperties.IsParental, "Is Parental?", 200, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectRelationshipProperties.DefaultApiRoute, "Default Api Route", 300, 1, false, DataType.Unknown);
                view.AddColumn(BusinessObjectRelationshipProperties.ApiRoute, "Custom Api Route", 300, 1, false, DataType.Unknown);
                view.AddColumn(BusinessObjectRelationshipProperties.Visible, "Visible?", 100, 5, false, DataType.Boolean);
                view.AddColumn(BusinessObjectRelationshipProperties.MultilookupDisplayOrder, "Display Order", 100, 5, false, DataType.Unknown);
                view.AddStandardColumns();

                return view;
            }
        }
    }

    /// <summary>
    /// Exposes the column names, joined display-name aliases and length limits as static fields,
    /// matching the keys used by SetValue, ToBusinessData and the queries above.
    /// </summary>
    public static class BusinessObjectRelationshipProperties
    {
        //Tables and Primary Keys
        public static readonly string DatabaseTableName = BusinessObjectRelationship.DatabaseTableName;
        /// <summary>
        /// Mirrors the constants of BusinessObjectRelationship as static readonly fields, so
        /// callers read the same table and key names.
        /// </summary>
        public static readonly string DatabasePrimaryKeyName = BusinessObjectRelationship.DatabasePrimaryKeyName;

        //Primary Field - useful for activity logging
        public static readonly string PrimaryFieldName = "relationshipname";

        //Logical Names
        public static readonly string BusinessObjectFieldId = "businessobjectfieldid";
        public static readonly string ReferenceBusinessObjectId = "referencebusinessobjectid";
        public static readonly string RelationshipName = "relationshipname";
        public static readonly string BusinessObjectId = "businessobjectid";
        public static readonly string SystemCreated = "systemcreated";
        public static readonly string MultilookupDefault = "multilookupdefault";
        public static readonly string ProcessOrder = "processorder";
        public static readonly string IsDBConstraint = "isdbconstraint";
        public static readonly string CascadeDelete = "cascadedelete";
        public static readonly string CascadeAssign = "cascadeassign";
        public static readonly string CascadeDataRestriction = "cascadedatarestriction";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string IsMultiLookup = "ismultilookup";
        public static readonly string Visible = "visible";
        public static readonly string RestrictionApplyOrder = "restrictionapplyorder";
        public static readonly string ExcludeFromWorkflow = "excludefromworkflow";
        public static readonly string IsParental = "isparental";
        public static readonly string ExcludeFromAdvanceSearch = "excludefromadvancesearch";
        public static readonly string SetEmptyOnDelete = "setemptyondelete";
        public static readonly string DisplayName = "displayname";
        public static readonly string ApiRoute = "apiroute";
        public static readonly string DefaultApiRoute = "defaultapiroute";
        public static readonly string MultilookupDisplayOrder = "multilookupdisplayorder";
        public static readonly string ShortRelationshipName = "shortrelationshipname";
        public static readonly string IsCreated = "iscreated";
        /// <summary>
        /// These four _cwname names are the output aliases that RetrieveMultipleQuery(request,
        /// importMode) gives the joined name columns, and that DataView and OneToManyDataView
        /// display.
        /// </summary>
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string ReferenceBusinessObjectIdName = "referencebusinessobjectid_cwname";
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
        public static readonly string BusinessObjectFieldIdName = "businessobjectfieldid_cwname";

        //Max Length
        public static readonly int RelationshipName_MaxLength = 128;
        /// <summary>
        /// Length limits for the text columns and for the joined display names, which callers can
        /// check before writing or showing values.
        /// </summary>
        public static readonly int DisplayName_MaxLength = 450;
        public static readonly int ApiRoute_MaxLength = 450;
        public static readonly int DefaultApiRoute_MaxLength = 450;
        public static readonly int ShortRelationshipName_MaxLength = 64;
        public static readonly int ReferenceBusinessObjectIdName_MaxLength = 128;
        public static readonly int BusinessObjectIdName_MaxLength = 128;
        public static readonly int BusinessObjectFieldIdName_MaxLength = 128;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
