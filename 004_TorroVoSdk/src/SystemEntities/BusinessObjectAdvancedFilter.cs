/*
 * Represents one advanced-filter definition on a business object, read from and written to the
 * businessobjectadvancedfilter table and kept as cached metadata. Rows are loaded column by column
 * through SetValue and written back through ToBusinessData as a
 * BusinessObjectAdvancedFilterRecord. Two query paths exist. The narrow by-id and all-rows queries
 * feed the cache loaders RetrieveById and RetrieveAll. The request-driven query adds paging,
 * sorting, search, a parent filter and, when asked, joined display names. DataView describes the
 * default grid, and GetDependencies and GetIdValue expose related components by id.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract, Serializable]
    public class BusinessObjectAdvancedFilter : MetadataBase
    {
        public const string DatabaseTableName = "businessobjectadvancedfilter";
        public const string DatabasePrimaryKeyName = "businessobjectadvancedfilterid";

        /// <summary>
        /// Each access builds a new view definition marked as the default. It holds these six
        /// columns followed by whatever AddStandardColumns appends.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                PublishedDataView dataView = new PublishedDataView()
                {
                    DefaultView = true,
                };

                dataView.AddColumn(BusinessObjectAdvancedFilterProperties.Name, "Name", 300, 1, true, DataType.Unknown);
                dataView.AddColumn(BusinessObjectAdvancedFilterProperties.IsParentField, "Parent Field?", 150, 5, false, DataType.Boolean);
                dataView.AddColumn(BusinessObjectAdvancedFilterProperties.BusinessObjectFieldIdName, "Field", 300, 2, false, DataType.Unknown);
                dataView.AddColumn(BusinessObjectAdvancedFilterProperties.DisplayOrder, "Order", 100, 2, false, DataType.Unknown);
                dataView.AddColumn(BusinessObjectAdvancedFilterProperties.FilterDisplayTypeIdName, "Display", 200, 2, false, DataType.Unknown);
                dataView.AddColumn(BusinessObjectAdvancedFilterProperties.BusinessObjectRelationshipIdName, "Relationship", 300, 4, false, DataType.Unknown);
                dataView.AddStandardColumns();

                return dataView;
            }
        }

        /// <summary>
        /// Columns read by RetrieveByIdQuery and the parameterless RetrieveMultipleQuery. The
        /// created and modified audit columns are not included.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {
                DatabasePrimaryKeyName,
                "businessobjectfieldid",
                "businessobjectid",
                "businessobjectrelationshipid",
                "canbecustomized",
                "displayorder",
                "filterdisplaytypeid",
                "inactive",
                "isparentfield",
                "labelid",
                "name",
                "originatingproductid",
            };
        }

        /// <summary>
        /// Same columns as GetFields plus createdby, createdon, modifiedby and modifiedon. Within
        /// this class, only the request-driven RetrieveMultipleQuery uses this list.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                DatabasePrimaryKeyName,
                "businessobjectfieldid",
                "businessobjectid",
                "businessobjectrelationshipid",
                "canbecustomized",
                "createdby",
                "createdon",
                "displayorder",
                "filterdisplaytypeid",
                "inactive",
                "isparentfield",
                "labelid",
                "modifiedby",
                "modifiedon",
                "name",
                "originatingproductid",
            };
        }

        public BusinessObjectAdvancedFilter() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public bool? IsParentField { get; set; }

        [DataMember]
        public Guid? BusinessObjectRelationshipId { get; set; }

        [DataMember]
        public Guid? BusinessObjectFieldId { get; set; }

        [DataMember]
        public Int32? FilterDisplayTypeId { get; set; }

        [DataMember]
        public Int32? DisplayOrder { get; set; }

        [DataMember]
        public Guid? LabelId { get; set; }

        [DataMember]
        public bool? CanBeCustomized { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        /// <summary>
        /// These methods follow the ShouldSerialize naming pattern that serializers such as
        /// Json.NET honour. Each returns false when its nullable property is null, so that member
        /// can be left out of the output.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            return this.BusinessObjectId != null;
        }

        public bool ShouldSerializeIsParentField()
        {
            return this.IsParentField != null;
        }

        public bool ShouldSerializeBusinessObjectRelationshipId()
        {
            return this.BusinessObjectRelationshipId != null;
        }

        public bool ShouldSerializeBusinessObjectFieldId()
        {
            return this.BusinessObjectFieldId != null;
        }

        public bool ShouldSerializeFilterDisplayTypeId()
        {
            return this.FilterDisplayTypeId != null;
        }

        public bool ShouldSerializeDisplayOrder()
        {
            return this.DisplayOrder != null;
        }

        public bool ShouldSerializeLabelId()
        {
            return this.LabelId != null;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return this.CanBeCustomized != null;
        }

        public bool ShouldSerializeInactive()
        {
            return this.Inactive != null;
        }

        /// <summary>
        /// Called once per column with the column name in any case. Null values are skipped, and a
        /// column missing from this switch, such as createdon, is not handled here.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
                return;

            switch (field.ToLower())
            {
                case "name":
                    this.Name = (string)value;
                    break;
                case "businessobjectid":
                    this.BusinessObjectId = ToGuid(value);
                    break;
                case "isparentfield":
                    this.IsParentField = (bool?)value;
                    break;
                case "businessobjectrelationshipid":
                    this.BusinessObjectRelationshipId = ToGuid(value);
                    break;
                case "businessobjectfieldid":
                    this.BusinessObjectFieldId = ToGuid(value);
                    break;
                case "filterdisplaytypeid":
                    // The (Int32?) casts need a boxed int. A boxed long for this column, for
                    // example, would throw InvalidCastException.
                    this.FilterDisplayTypeId = (Int32?)value;
                    break;
                case "displayorder":
                    this.DisplayOrder = (Int32?)value;
                    break;
                case "labelid":
                    this.LabelId = ToGuid(value);
                    break;
                case "canbecustomized":
                    this.CanBeCustomized = (bool?)value;
                    break;
                case "originatingproductid":
                    this.OriginatingProductId = ToGuid(value);
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                // The primary key fills both DataId and Id. .Value throws if ToGuid yields no
                // value.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns the id held in a foreign-key column named in any case. Any other column,
        /// including the primary key, gives null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "businessobjectid":
                    return this.BusinessObjectId;
                case "businessobjectrelationshipid":
                    return this.BusinessObjectRelationshipId;
                case "businessobjectfieldid":
                    return this.BusinessObjectFieldId;
                case "labelid":
                    return this.LabelId;
                case "originatingproductid":
                    return this.OriginatingProductId;
            }

            return null;
        }

        /// <summary>
        /// Writes every property, nulls included, under its lower-case column name.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            BusinessObjectAdvancedFilterRecord record = new BusinessObjectAdvancedFilterRecord();
            record["name"] = this.Name;
            record["businessobjectid"] = this.BusinessObjectId;
            record["isparentfield"] = this.IsParentField;
            record["businessobjectrelationshipid"] = this.BusinessObjectRelationshipId;
            record["businessobjectfieldid"] = this.BusinessObjectFieldId;
            record["filterdisplaytypeid"] = this.FilterDisplayTypeId;
            record["displayorder"] = this.DisplayOrder;
            record["labelid"] = this.LabelId;
            record["canbecustomized"] = this.CanBeCustomized;
            record["originatingproductid"] = this.OriginatingProductId;
            record["inactive"] = this.Inactive;

            // The key is added only when the object already has an id, so a new filter yields a
            // record without one. If T is not compatible with BusinessObjectAdvancedFilterRecord,
            // the as cast returns null.
            if (this.DataId != Guid.Empty)
                record[DatabasePrimaryKeyName] = this.DataId;

            return record as T;
        }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Matches a single row by primary key under an And filter.
            DataQuery query = new DataQuery(DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };

            // Inactive rows are excluded unless includeInactive is true. RetrieveAll passes true,
            // so the cache also holds inactive filters.
            if (!includeInactive)
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            DataQuery query = new DataQuery(DatabaseTableName, this.GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // With formatted data requested, each related id gains a display column named
            // <column>_cwname. These columns are filled through left joins, so a filter without
            // the related record is still returned, with a null display value.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                // In import mode the creator and modifier names and their two systemuser joins are
                // left out.
                if (!importMode)
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));

                if (!importMode)
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                query.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                query.Fields.Add(new DataField("displayname", "businessobjectrelationshipbusinessobjectrelationshipid", "businessobjectrelationshipid_cwname"));

                // Each join alias matches the alias given to the matching display field above. A
                // field and its join must be added or removed together.
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);

                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);

                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);

                query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid", false);
                query.AddThisTableRelationship("businessobjectrelationship", "businessobjectrelationshipid", "businessobjectrelationshipid", JoinOperator.LeftJoin, "businessobjectrelationshipbusinessobjectrelationshipid", false);
                // This left join to optionsetvalue is filtered by the fixed Guid passed for
                // optionsetid. Its numericcode is matched to this table's filterdisplaytypeid, and
                // the resulting text becomes filterdisplaytypeid_cwname.
                query.Fields.Add(new DataField("text", "optionsetvaluefilterdisplaytypeid", "filterdisplaytypeid_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluefilterdisplaytypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("A49970B8-C4BD-ED11-A358-0050569231CF"), false).AddFieldJoin("numericcode", DatabaseTableName, "filterdisplaytypeid");
            }

            // The default order is displayorder, then name.
            query.AddThisTableOrder("displayorder");
            query.AddThisTableOrder("name");

            // UsePaging needs both PageNumber and RecordsPerPage to be set, because .Value on a
            // null one throws.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Any sort options from the request replace the default orders entirely.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is always appended last, after either the default or the requested
            // orders. Rows with equal sort values then keep a fixed order from page to page.
            query.AddThisTableOrder(query.PrimaryKeyName);

            // The search term becomes a Like condition on Name, placed in its own Or group inside
            // the And filter.
            if (request.SearchBy.IsNotEmpty())
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);

            // A named parent column is used only when ParentId is also set, and the name is
            // checked by ParameterHandler before it becomes a column in the condition. A name
            // without a ParentId adds no condition.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId.HasValue)
                {
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            else if (request.ParentId.HasValue)
            {
                // Without a parent column name, ParentId filters on BusinessObjectId, which gives
                // the filters of one business object.
                query.AddThisTableCondition(nameof(this.BusinessObjectId), ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }

        /// <summary>
        /// Loads one filter for the cache by running the by-id query.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, Interface.IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<BusinessObjectAdvancedFilter>(RetrieveByIdQuery(id));
        }

        internal override List<MetadataBase> RetrieveAll(Interface.IPlatformManager platformManager)
        {
            List<MetadataBase> businessObjectAdvancedFilters = new List<MetadataBase>();
            // Passing true means inactive filters are loaded into the cache as well.
            businessObjectAdvancedFilters.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObjectAdvancedFilter>(RetrieveMultipleQuery(true)));
            return businessObjectAdvancedFilters;
        }

        /// <summary>
        /// Lists the components this filter relies on: its business object, field, label and
        /// relationship. Each id is passed as it stands, even when null, and OriginatingProductId
        /// is not included.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            List<Component> dependencies = new List<Component>();

            base.AppendDependency(dependencies, this.BusinessObjectId, ProductComponentType.BusinessObject);
            base.AppendDependency(dependencies, this.BusinessObjectFieldId, ProductComponentType.BusinessObjectField);
            base.AppendDependency(dependencies, this.LabelId, ProductComponentType.LocalizedString);
            base.AppendDependency(dependencies, this.BusinessObjectRelationshipId, ProductComponentType.BusinessObjectRelationship);
            return dependencies;
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so the table and key names that the
        /// parameterless constructor would set are restored here before members are filled.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
    }
}
