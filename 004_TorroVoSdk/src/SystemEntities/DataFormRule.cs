/*
 * Maps data form rule rows between the "dataformrule" table and a serializable metadata entity.
 * Query builders choose which columns, joins, filters and orders to fetch; SetValue fills the
 * properties one column at a time from the results; ToBusinessData copies them back into a record
 * keyed by the same column names. RetrieveById and RetrieveAll run the built queries through the
 * platform manager's DbContext cache retrieval methods. The cache interface members return fixed
 * values: false flags, empty group ids and empty field names. A companion static class keeps the
 * column-name strings and length limits, and DataView builds the default list layout from those
 * names.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.ServiceRequest;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    [Serializable]
    public class DataFormRule : MetadataBase, LorvoVia.Foundation.Interface.ICacheData
    {
        /// <summary>
        /// These constants feed the query builders, and the same strings are passed literally to
        /// the base constructor and repeated in DataFormRuleProperties, so a rename must touch all
        /// three places.
        /// </summary>
        public const string DatabaseTableName = "dataformrule";
        public const string DatabasePrimaryKeyName = "dataformruleid";

        //retrieve only these fields
        string[] GetFields()
        {
            // This is the narrower column list used by the by-id query and the inactive-filter
            // query; it leaves out the createdby, createdon, modifiedby and modifiedon audit
            // columns.
            return new string[] {
                DatabasePrimaryKeyName,
                "businessmoduleid",
                "businessobjectid",
                "dataformid",
                "description",
                "inactive",
                "name",
                "originatingproductid",
                "published",
                "rulescript",
                "ruleversion",
                "rulexml"
            };
        }

        /// <summary>
        /// This is the full column list, audit columns included, and only the request-driven
        /// RetrieveMultipleQuery uses it.
        /// </summary>
        string[] GetAllFields()
        {
            return new string[] {
            "businessmoduleid",
            "businessobjectid",
            "createdby",
            "createdon",
            "dataformid",
            DatabasePrimaryKeyName,
            "description",
            "inactive",
            "modifiedby",
            "modifiedon",
            "name",
            "originatingproductid",
            "published",
            "rulescript",
            "ruleversion",
            "rulexml" };
        }

        /// <summary>
        /// The base class receives the same table and key names as the constants above.
        /// </summary>
        public DataFormRule() : base("dataformrule", "dataformruleid") { }

        #region properties

		[DataMember]
        public Guid? DataFormId { get; set; }

		[DataMember]
        public string Name { get; set; }

		[DataMember]
        public string Description { get; set; }

		[DataMember]
        public string RuleXml { get; set; }

		[DataMember]
        public string RuleScript { get; set; }

		[DataMember]
        public bool? Published { get; set; }

		[DataMember]
        public Guid? BusinessModuleId { get; set; }

		[DataMember]
        public Guid? BusinessObjectId { get; set; }

		[DataMember]
        public string RuleVersion { get; set; }

		[DataMember]
        public bool? Inactive { get; set; }



        /// <summary>
        /// Each of these methods returns true only when its nullable property holds a value, so a
        /// serializer that honours the ShouldSerialize-plus-property-name convention omits unset
        /// values.
        /// </summary>
        public bool ShouldSerializeDataFormId()
        {
            return DataFormId.HasValue;
        }
        public bool ShouldSerializePublished()
        {
            return Published.HasValue;
        }
        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }
        public bool ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId.HasValue;
        }
        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }
        #endregion

        #region services
        /// <summary>
        /// A null value returns early, so a null column leaves the property unchanged rather than
        /// clearing it. The field name is lower-cased, so "DataFormId" and "dataformid" both match,
        /// and unknown names such as "createdby" are silently ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
                return;
            switch (field.ToLower())
            {
            case "dataformid":
                    // Guid columns go through ToGuid, while string and bool columns are cast
                    // directly, so a value of any other runtime type throws InvalidCastException.
                    DataFormId = ToGuid(value);
                     break;
            case "name":
                    Name = (string)value;
                     break;
            case "description":
                    Description = (string)value;
                     break;
            case "rulexml":
                    RuleXml = (string)value;
                     break;
            case "rulescript":
                    RuleScript = (string)value;
                     break;
            case "published":
                    // A boxed bool unboxes straight into bool?, but a boxed int or string here
                    // throws.
                    Published = (System.Nullable<bool>)value;
                     break;
            case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                     break;
            case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                     break;
            case "businessobjectid":
                    BusinessObjectId = ToGuid(value);
                     break;
            case "ruleversion":
                    RuleVersion = (string)value;
                     break;
            case "inactive":
                    Inactive = (System.Nullable<bool>)value;
                     break;
            case "dataformruleid":
                    // The primary key fills both DataId and Id; if ToGuid yields no value, .Value
                    // throws InvalidOperationException instead of leaving the key empty.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }
        /// <summary>
        /// Only the four foreign-key Guid columns are answered here; the primary key and every
        /// other name give null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
            case "dataformid":
                return DataFormId;
            case "originatingproductid":
                return OriginatingProductId;
            case "businessmoduleid":
                return BusinessModuleId;
            case "businessobjectid":
                return BusinessObjectId;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Every property is written to the record even when it is null. The key is added only when
        /// DataId is not Guid.Empty, so an entity that has not been saved yet carries no
        /// "dataformruleid" entry. The "as T" cast gives null when T is not compatible with
        /// DataFormRuleRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new DataFormRuleRecord();
            record["dataformid"] = DataFormId;
            record["name"] = Name;
            record["description"] = Description;
            record["rulexml"] = RuleXml;
            record["rulescript"] = RuleScript;
            record["published"] = Published;
            record["originatingproductid"] = OriginatingProductId;
            record["businessmoduleid"] = BusinessModuleId;
            record["businessobjectid"] = BusinessObjectId;
            record["ruleversion"] = RuleVersion;
            record["inactive"] = Inactive;
            if (DataId != System.Guid.Empty)
            {
                record["dataformruleid"] = DataId;
            }
            return record as T;
        }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The query uses the AND filter with a single equality condition on the primary key.
            var dq = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };
            dq.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);
            return dq;
        }

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var dq = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };
            // When inactive rules are excluded, the condition inactive = false is added;
            // RetrieveAll passes true, so inactive rules are loaded as well.
            if (!includeInactive)
                dq.AddThisTableCondition("inactive", ConditionOperatorType.Equals, false);
            return dq;
        }

        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            // The query starts from all columns with an empty AND filter, and every later step
            // adds to that filter or to the orders.
            var dq = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };
            //add formatted fields
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                // Each display field reads a column from a join alias, and the matching left join
                // below declares that same alias, for example "businessobjectbusinessobjectid". A
                // left join keeps rules whose foreign key is null. In import mode both systemuser
                // fields and both systemuser joins are skipped together, so each field and its
                // join must stay in step.
                dq.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                if (!importMode) 
                    dq.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                dq.Fields.Add(new DataField("name", "dataformdataformid", "dataformid_cwname"));
                if (!importMode) 
                    dq.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                dq.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                dq.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                dq.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
                if (!importMode)
                    dq.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                dq.AddThisTableRelationship("dataform","dataformid","dataformid",JoinOperator.LeftJoin,"dataformdataformid");
                if (!importMode)
                    dq.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                dq.AddThisTableRelationship("product","productid","originatingproductid",JoinOperator.LeftJoin,"productoriginatingproductid");
                dq.AddThisTableRelationship("businessmodule","businessmoduleid","businessmoduleid",JoinOperator.LeftJoin,"businessmodulebusinessmoduleid");
            }
            // Name ascending is the default order. A non-empty SortOptions list replaces it
            // completely, and the primary key is then appended last in either case, so rows
            // tie-break the same way on every page. For example, SortOptions [description
            // descending] yields description descending, then dataformruleid ascending.
            dq.AddThisTableOrder("name", SortOrder.Ascending);
            if (request.UsePaging)
            {
                // UsePaging assumes that PageNumber and RecordsPerPage are both set; calling
                // .Value on a missing one throws.
                dq.PageNumber = request.PageNumber.Value;
                dq.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                dq.Orders.Clear();
                dq.Orders.AddRange(request.SortOptions);
            }
            dq.AddThisTableOrder(dq.PrimaryKeyName, SortOrder.Ascending);

            if (request.SearchBy.IsNotEmpty())
            {
                // The search term goes into a nested OR group holding one Like condition on Name,
                // and that group is combined with the outer AND filter.
                dq.Filter.AddFilter(LogicalOperator.Or).AddCondition(dq.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
            }

            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                // The parent field name comes from the caller and becomes a column name in the
                // query, so it is checked as a database object name first. A ParentId given
                // without a field name falls back to matching DataFormId.
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                dq.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equals, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                dq.AddThisTableCondition("DataFormId", ConditionOperatorType.Equals, request.ParentId.Value);
            }

            return dq;
        }

        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            // The by-id query is passed to the DbContext's cache retrieval method, and the result
            // is cast back to MetadataBase.
            return (MetadataBase)platformManager.DbContext.RetrieveFirstForCache<DataFormRule>(RetrieveByIdQuery(id));
        }

        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> list = new List<MetadataBase>();
            // Passing true keeps inactive rules in the list that the cache loads.
            list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<DataFormRule>(RetrieveMultipleQuery(true)));
            return list;
        }

        /// <summary>
        /// Only the business object and the data form are reported as dependencies; the business
        /// module and the originating product ids are not.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var list = new List<Component>();

            AppendDependency(list, BusinessObjectId, ProductComponentType.BusinessObject);

            AppendDependency(list, DataFormId, ProductComponentType.DataForm);

            return list;
        }

        /// <summary>
        /// The DataContract serializer does not run constructors, so the table and key names that
        /// the base constructor would normally set are restored here.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion

        #region cache
        /// <summary>
        /// These cache interface members return constants, so no group id, group field or name
        /// field is ever supplied for this type.
        /// </summary>
        public Guid CacheGroupId1
        {
            get { return Guid.Empty; }
        }

        public bool StoreByName
        {
            get { return false; }
        }

        public bool StoreByGroupId1
        {
            get { return false; }
        }

        public bool StoreByGroupId2
        {
            get { return false; }
        }

        public Guid CacheGroupId2
        {
            get { return Guid.Empty; }
        }

        public string GroupId1Field
        {
            get { return ""; }
        }

        public string GroupId2Field
        {
            get { return ""; }
        }

        public string CacheNameField
        {
            get { return ""; }
        }
        #endregion

        /// <summary>
        /// Each read builds a new view. The Business Object and Data Form columns read the
        /// "_cwname" aliases, which are filled only when a query was built with
        /// IncludeFormattedData.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                PublishedDataView dataView = new PublishedDataView() { DefaultView = true };
                dataView.AddColumn(DataFormRuleProperties.Name, "Name", 250, 1, true,DataType.Unknown);
                dataView.AddColumn(DataFormRuleProperties.BusinessObjectIdName, "Business Object", 250, 1,false,DataType.Unknown);
                dataView.AddColumn(DataFormRuleProperties.DataFormIdName, "Data Form", 250, 1,false,DataType.Unknown);
                dataView.AddColumn(DataFormRuleProperties.Description, "Description", 250, 2,false,DataType.Unknown);
                dataView.AddColumn(DataFormRuleProperties.Published, "Published", 100, 3,false,DataType.Unknown);
                dataView.AddStandardColumns();

                return dataView;
            }
        }
    }

    /// <summary>
    /// These strings match the column names used by the entity, and the "_cwname" entries match the
    /// aliases that RetrieveMultipleQuery gives its formatted display fields.
    /// </summary>
    public static class DataFormRuleProperties
    {
        public readonly static string DatabaseTableName = "dataformrule";
        public readonly static string DatabasePrimaryKeyName = "dataformruleid";
        public readonly static string PrimaryFieldName = "name";
        public readonly static string DataFormId = "dataformid";
        public readonly static string Name = "name";
        public readonly static string Description = "description";
        public readonly static string RuleXml = "rulexml";
        public readonly static string RuleScript = "rulescript";
        public readonly static string Published = "published";
        public readonly static string OriginatingProductId = "originatingproductid";
        public readonly static string BusinessModuleId = "businessmoduleid";
        public readonly static string BusinessObjectId = "businessobjectid";
        public readonly static string RuleVersion = "ruleversion";
        public readonly static string BusinessObjectIdName = "businessobjectid_cwname";
        public readonly static string DataFormIdName = "dataformid_cwname";
        public readonly static string OriginatingProductIdName = "originatingproductid_cwname";
        public readonly static string BusinessModuleIdName = "businessmoduleid_cwname";

        /// <summary>
        /// These are maximum lengths for the text columns and for the joined display names.
        /// </summary>
        public readonly static int Name_MaxLength = 200;
        public readonly static int Description_MaxLength = 500;
        public readonly static int RuleVersion_MaxLength = 25;
        public readonly static int BusinessModuleIdName_MaxLength = 200;
        public readonly static int BusinessObjectIdName_MaxLength = 128;
        public readonly static int DataFormIdName_MaxLength = 100;
        public readonly static int OriginatingProductIdName_MaxLength = 200;

    }
}
