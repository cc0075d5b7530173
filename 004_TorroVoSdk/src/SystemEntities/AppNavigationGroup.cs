/*
 * Maps rows of the navigationgroup table onto a NavigationGroup entity and builds the queries that
 * read them. SetValue fills the nullable properties from field/value pairs, GetIdValue hands back
 * foreign-key ids by field name, and ToBusinessData copies the properties into a
 * NavigationGroupRecord. RetrieveById and RetrieveAll pass queries from RetrieveByIdQuery and
 * RetrieveMultipleQuery(bool) to platformManager.DbContext. The request-driven
 * RetrieveMultipleQuery adds left joins that bring in display names under "_cwname" aliases.
 * NavigationGroupProperties repeats those aliases as strings, and DataView uses them for its
 * columns.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Value-type properties are nullable so an unloaded field stays null rather than becoming
    /// false, zero or an empty Guid. The ShouldSerializeX methods below let serializers that follow
    /// that naming convention leave such properties out. Adding a column means touching GetFields,
    /// GetAllFields, SetValue, ToBusinessData and, for Guid keys, GetIdValue.
    /// </summary>
    [Serializable]
    [DataContract]
    public class NavigationGroup : MetadataBase
    {
        #region fields

        /// <summary>
        /// These are const rather than static readonly because SetValue uses DatabasePrimaryKeyName
        /// as a switch case label, which needs a compile-time constant.
        /// </summary>
        public const string DatabaseTableName = "navigationgroup";
        public const string DatabasePrimaryKeyName = "navigationgroupid";

        /// <summary>
        /// Column list for RetrieveByIdQuery and RetrieveMultipleQuery(bool). It leaves out
        /// createdby, createdon, modifiedby and modifiedon, so entities loaded through RetrieveById
        /// or RetrieveAll never read those audit columns.
        /// </summary>
        private string[] GetFields()
        {
            return new[]
            {
                DatabasePrimaryKeyName,
                "businessmoduleid",
                "businessobjectrelationshipid",
                "canbecustomized",
                "canviewbusinessobjectid",
                "dataformid",
                "defaultviewid",
                "displayindrawermode",
                "displayorder",
                "grouplabelid",
                "grouptypeid",
                "inactive",
                "isdefault",
                "originatingproductid",
                "privilegeid",
                "resourcename",
                "restricttodefaultview",
                "systemcreated",
                "uniquename",
                "visible"
            };
        }

        /// <summary>
        /// Column list for the request-driven RetrieveMultipleQuery. It is GetFields plus the four
        /// audit columns, which the formatted-data joins on createdby and modifiedby rely on.
        /// </summary>
        private string[] GetAllFields()
        {
            return new[]
            {
                "businessmoduleid",
                "businessobjectrelationshipid",
                "canbecustomized",
                "canviewbusinessobjectid",
                "createdby",
                "createdon",
                "dataformid",
                "defaultviewid",
                "displayindrawermode",
                "displayorder",
                "grouplabelid",
                "grouptypeid",
                "inactive",
                "isdefault",
                "modifiedby",
                "modifiedon",
                DatabasePrimaryKeyName,
                "originatingproductid",
                "privilegeid",
                "resourcename",
                "restricttodefaultview",
                "systemcreated",
                "uniquename",
                "visible"
            };
        }

        #endregion

        #region constructor

        /// <summary>
        /// Hands the table and key names to the base. OnDeserializing restores the same pair when
        /// this constructor is skipped.
        /// </summary>
        public NavigationGroup()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }

        #endregion

        #region properties

        /// <summary>
        /// Besides being a foreign key, this column is the default parent filter in
        /// RetrieveMultipleQuery when the request gives a ParentId but no ParentIdFieldName.
        /// </summary>
        [DataMember]
        public Guid? DataFormId { get; set; }

        [DataMember]
        public string UniqueName { get; set; }

        [DataMember]
        public Guid? GroupLabelId { get; set; }

        /// <summary>
        /// The request-driven query sorts on this column first unless the request supplies its own
        /// sort options.
        /// </summary>
        [DataMember]
        public int? DisplayOrder { get; set; }

        [DataMember]
        public bool? SystemCreated { get; set; }

        [DataMember]
        public bool? Visible { get; set; }

        [DataMember]
        public string ResourceName { get; set; }

        [DataMember]
        public int? GroupTypeId { get; set; }

        [DataMember]
        public bool? CanBeCustomized { get; set; }

        [DataMember]
        public Guid? BusinessModuleId { get; set; }

        [DataMember]
        public Guid? PrivilegeId { get; set; }

        [DataMember]
        public Guid? BusinessObjectRelationshipId { get; set; }

        [DataMember]
        public bool? RestrictToDefaultView { get; set; }

        [DataMember]
        public Guid? DefaultViewId { get; set; }

        [DataMember]
        public bool? IsDefault { get; set; }

        /// <summary>
        /// RetrieveMultipleQuery(false) keeps only rows whose inactive column equals false.
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public Guid? CanViewBusinessObjectId { get; set; }

        [DataMember]
        public bool? DisplayInDrawerMode { get; set; }

        /// <summary>
        /// Each method returns HasValue for its property. UniqueName and ResourceName are reference
        /// types and have no such method.
        /// </summary>
        public bool ShouldSerializeDataFormId() { return DataFormId.HasValue; }
        public bool ShouldSerializeGroupLabelId() { return GroupLabelId.HasValue; }
        public bool ShouldSerializeDisplayOrder() { return DisplayOrder.HasValue; }
        public bool ShouldSerializeSystemCreated() { return SystemCreated.HasValue; }
        public bool ShouldSerializeVisible() { return Visible.HasValue; }
        public bool ShouldSerializeGroupTypeId() { return GroupTypeId.HasValue; }
        public bool ShouldSerializeCanBeCustomized() { return CanBeCustomized.HasValue; }
        public bool ShouldSerializeBusinessModuleId() { return BusinessModuleId.HasValue; }
        public bool ShouldSerializePrivilegeId() { return PrivilegeId.HasValue; }
        public bool ShouldSerializeBusinessObjectRelationshipId() { return BusinessObjectRelationshipId.HasValue; }
        public bool ShouldSerializeRestrictToDefaultView() { return RestrictToDefaultView.HasValue; }
        public bool ShouldSerializeDefaultViewId() { return DefaultViewId.HasValue; }
        public bool ShouldSerializeIsDefault() { return IsDefault.HasValue; }
        public bool ShouldSerializeInactive() { return Inactive.HasValue; }
        public bool ShouldSerializeCanViewBusinessObjectId() { return CanViewBusinessObjectId.HasValue; }
        public bool ShouldSerializeDisplayInDrawerMode() { return DisplayInDrawerMode.HasValue; }

        #endregion

        #region methods

        /// <summary>
        /// A null value returns at once, so the property keeps whatever it held before; on a fresh
        /// instance that is null. The field name is lower-cased first, so "DataFormId" and
        /// "dataformid" both match. Names with no case are ignored, and that includes the audit
        /// columns from GetAllFields. The (Int32?) and (Boolean?) casts unbox, so a boxed value of
        /// another type, such as a long for displayorder, throws InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }

            switch (field.ToLower())
            {
                case "dataformid":
                    this.DataFormId = this.ToGuid(value);
                    break;
                case "uniquename":
                    this.UniqueName = (System.String)value;
                    break;
                case "grouplabelid":
                    this.GroupLabelId = this.ToGuid(value);
                    break;
                case "displayorder":
                    this.DisplayOrder = (System.Int32?)value;
                    break;
                case "systemcreated":
                    this.SystemCreated = (System.Boolean?)value;
                    break;
                case "visible":
                    this.Visible = (System.Boolean?)value;
                    break;
                case "resourcename":
                    this.ResourceName = (System.String)value;
                    break;
                case "grouptypeid":
                    this.GroupTypeId = (System.Int32?)value;
                    break;
                case "canbecustomized":
                    this.CanBeCustomized = (System.Boolean?)value;
                    break;
                case "originatingproductid":
                    this.OriginatingProductId = this.ToGuid(value);
                    break;
                case "businessmoduleid":
                    this.BusinessModuleId = this.ToGuid(value);
                    break;
                case "privilegeid":
                    this.PrivilegeId = this.ToGuid(value);
                    break;
                case "businessobjectrelationshipid":
                    this.BusinessObjectRelationshipId = this.ToGuid(value);
                    break;
                case "restricttodefaultview":
                    this.RestrictToDefaultView = (System.Boolean?)value;
                    break;
                case "defaultviewid":
                    this.DefaultViewId = this.ToGuid(value);
                    break;
                case "isdefault":
                    this.IsDefault = (System.Boolean?)value;
                    break;
                case "inactive":
                    this.Inactive = (System.Boolean?)value;
                    break;
                case "canviewbusinessobjectid":
                    this.CanViewBusinessObjectId = this.ToGuid(value);
                    break;
                case "displayindrawermode":
                    this.DisplayInDrawerMode = (System.Boolean?)value;
                    break;
                // This case label is the constant "navigationgroupid". If ToGuid yields null,
                // .Value throws InvalidOperationException. DataId and Id are set together so both
                // carry the same key.
                case DatabasePrimaryKeyName:
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns only the Guid-typed foreign keys, matching the name without regard to case. Any
        /// other name gets null, and that includes the primary key and non-Guid columns such as
        /// grouptypeid.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "dataformid":
                    return this.DataFormId;
                case "grouplabelid":
                    return this.GroupLabelId;
                case "originatingproductid":
                    return this.OriginatingProductId;
                case "businessmoduleid":
                    return this.BusinessModuleId;
                case "privilegeid":
                    return this.PrivilegeId;
                case "businessobjectrelationshipid":
                    return this.BusinessObjectRelationshipId;
                case "defaultviewid":
                    return this.DefaultViewId;
                case "canviewbusinessobjectid":
                    return this.CanViewBusinessObjectId;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Every property is written, nulls included, so the record always carries all nineteen
        /// non-key fields. The key is added only when DataId is not Guid.Empty, so an entity that
        /// was never loaded or assigned an id produces a record without one.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new NavigationGroupRecord();

            record["dataformid"] = this.DataFormId;
            record["uniquename"] = this.UniqueName;
            record["grouplabelid"] = this.GroupLabelId;
            record["displayorder"] = this.DisplayOrder;
            record["systemcreated"] = this.SystemCreated;
            record["visible"] = this.Visible;
            record["resourcename"] = this.ResourceName;
            record["grouptypeid"] = this.GroupTypeId;
            record["canbecustomized"] = this.CanBeCustomized;
            record["originatingproductid"] = this.OriginatingProductId;
            record["businessmoduleid"] = this.BusinessModuleId;
            record["privilegeid"] = this.PrivilegeId;
            record["businessobjectrelationshipid"] = this.BusinessObjectRelationshipId;
            record["restricttodefaultview"] = this.RestrictToDefaultView;
            record["defaultviewid"] = this.DefaultViewId;
            record["isdefault"] = this.IsDefault;
            record["inactive"] = this.Inactive;
            record["canviewbusinessobjectid"] = this.CanViewBusinessObjectId;
            record["displayindrawermode"] = this.DisplayInDrawerMode;

            if (this.DataId != Guid.Empty)
            {
                record[DatabasePrimaryKeyName] = this.DataId;
            }

            // The "as" cast gives null rather than throwing when T is not compatible with
            // NavigationGroupRecord.
            return record as T;
        }

        /// <summary>
        /// Builds an And filter with the single condition navigationgroupid = id. RetrieveById then
        /// takes the first matching row.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// With includeInactive true there is no condition at all, so the query returns every row.
        /// RetrieveAll always passes true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, this.GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);

            if (!includeInactive)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        /// <summary>
        /// Starts from GetAllFields with an empty And filter, then adds, in this order: optional
        /// display-name joins, the sort order, paging, a search condition and a parent condition.
        /// importMode only affects the two systemuser joins.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var query = new DataQuery(DatabaseTableName, this.GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;

            query.Filter = new DataFilter(LogicalOperator.And);

            // Each display name needs two matching parts: a DataField that reads a column from a
            // join alias, such as "businessmodulebusinessmoduleid", and an
            // AddThisTableRelationship call that creates that alias. If one is dropped without the
            // other, the query refers to an alias that does not exist. The joins are left joins,
            // so rows whose foreign key is null are still returned, with a null name.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("name", "dataformdataformid", "dataformid_cwname"));

                // In import mode neither the createdby/modifiedby name fields nor their systemuser
                // joins are added. Both the field and the join checks must change together.
                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }

                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }

                query.Fields.Add(new DataField("simpletext", "localizedstringgrouplabelid", "grouplabelid_cwname"));
                query.Fields.Add(new DataField("name", "dataviewdefaultviewid", "defaultviewid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectcanviewbusinessobjectid", "canviewbusinessobjectid_cwname"));
                query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                query.Fields.Add(new DataField("displayname", "businessobjectrelationshipbusinessobjectrelationshipid", "businessobjectrelationshipid_cwname"));

                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                query.AddThisTableRelationship("dataform", "dataformid", "dataformid", JoinOperator.LeftJoin, "dataformdataformid", false);

                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                }

                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                }

                query.AddThisTableRelationship("localizedstring", "localizedstringid", "grouplabelid", JoinOperator.LeftJoin, "localizedstringgrouplabelid", false);
                query.AddThisTableRelationship("dataview", "dataviewid", "defaultviewid", JoinOperator.LeftJoin, "dataviewdefaultviewid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "canviewbusinessobjectid", JoinOperator.LeftJoin, "businessobjectcanviewbusinessobjectid", false);
                query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid", false);
                query.AddThisTableRelationship("businessobjectrelationship", "businessobjectrelationshipid", "businessobjectrelationshipid", JoinOperator.LeftJoin, "businessobjectrelationshipbusinessobjectrelationshipid", false);

                // grouptypeid is a numeric code rather than a Guid. The optionsetvalue join is
                // limited to one option set by the fixed Guid, and AddFieldJoin then matches its
                // numericcode to this table's grouptypeid.
                query.Fields.Add(new DataField("text", "optionsetvaluegrouptypeid", "grouptypeid_cwname"));
                var optionsetvaluegrouptypeid = query.AddFilteredRelationship("optionsetvalue", "optionsetvaluegrouptypeid", "optionsetid", JoinOperator.LeftJoin, new Guid("8332cbfd-7d34-49a6-b9ca-e80ce5064a0e"), false);
                optionsetvaluegrouptypeid.AddFieldJoin("numericcode", DatabaseTableName, "grouptypeid");
            }

            // always sort by display order asc first
            query.AddThisTableOrder("displayorder", SortOrder.Ascending);

            // When UsePaging is true, PageNumber and RecordsPerPage must both have values;
            // otherwise .Value throws InvalidOperationException.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Request sort options replace every earlier order, display order included. The
            // primary key is then appended in either case, as a tie-breaker that gives rows with
            // equal sort values a fixed order across pages. With no options the order is
            // displayorder, navigationgroupid. With a sort on uniquename it becomes uniquename,
            // navigationgroupid.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            // Adds a nested Or group holding a single Like condition on UniqueName with the raw
            // SearchBy text, and joins it to the outer And filter.
            if (request.SearchBy.IsNotEmpty())
            {
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "UniqueName", ConditionOperatorType.Like, request.SearchBy);
            }

            // A request-named parent column is used only when ParentId also has a value. The name
            // goes through ThrowIfInvalidDatabaseObjectName before it becomes a column in the
            // condition. With no field name, a ParentId alone filters on DataFormId.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId.HasValue)
                {
                    LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            else if (request.ParentId.HasValue)
            {
                query.AddThisTableCondition("DataFormId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }

        /// <summary>
        /// Only the id argument matters here; the current instance supplies the query shape, not
        /// its property values.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, Interface.IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<NavigationGroup>(this.RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Loads inactive rows as well, because RetrieveMultipleQuery(true) adds no inactive
        /// filter.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(Interface.IPlatformManager platformManager)
        {
            var list = new List<MetadataBase>();
            list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<NavigationGroup>(this.RetrieveMultipleQuery(true)));

            return list;
        }

        /// <summary>
        /// Lists six of the foreign keys with their component types. BusinessModuleId and
        /// OriginatingProductId are not among them.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var returnList = new List<Component>();
            this.AppendDependency(returnList, this.DataFormId, ProductComponentType.DataForm);
            this.AppendDependency(returnList, this.GroupLabelId, ProductComponentType.LocalizedString);
            this.AppendDependency(returnList, this.DefaultViewId, ProductComponentType.DataView);
            this.AppendDependency(returnList, this.CanViewBusinessObjectId, ProductComponentType.BusinessObject);
            this.AppendDependency(returnList, this.PrivilegeId, ProductComponentType.Privilege);
            this.AppendDependency(returnList, this.BusinessObjectRelationshipId, ProductComponentType.BusinessObjectRelationship);

            return returnList;
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so the table and key names that the
        /// constructor passes to the base are set here before members are read.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }


        /// <summary>
        /// Builds a new view on every get. The label and group type columns read "_cwname" aliases,
        /// which only the request-driven query fills, and only when IncludeFormattedData is true.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var publishedView = new PublishedDataView()
                {
                    DefaultView = true,
                };

                publishedView.AddColumn(TorroVo.Sdk.SystemEntities.NavigationGroupProperties.UniqueName, "Name", 200, 1, true, DataType.Unknown);
                publishedView.AddColumn(TorroVo.Sdk.SystemEntities.NavigationGroupProperties.GroupLabelIdName, "Label", 200, 2, false, DataType.Unknown);
                publishedView.AddColumn(TorroVo.Sdk.SystemEntities.NavigationGroupProperties.GroupTypeIdName, "Group Type", 200, 2, false, DataType.Unknown);

                publishedView.AddColumn(TorroVo.Sdk.SystemEntities.NavigationGroupProperties.DisplayOrder, "Order", 100, 4, false, DataType.Unknown);
                publishedView.AddStandardColumns();
                return publishedView;
            }
        }
        #endregion
    }

    /// <summary>
    /// Exposes the lower-case column names that SetValue, GetIdValue and the queries use, as static
    /// readonly strings. Because they are not const, they cannot serve as switch case labels the
    /// way NavigationGroup's constants do.
    /// </summary>
    public static class NavigationGroupProperties
    {
        public static readonly string DatabaseTableName = "navigationgroup";
        public static readonly string DatabasePrimaryKeyName = "navigationgroupid";
        public static readonly string PrimaryFieldName = "uniquename";
        
        #region fields

        public static readonly string DataFormId = "dataformid";
        public static readonly string UniqueName = "uniquename";
        public static readonly string GroupLabelId = "grouplabelid";
        public static readonly string DisplayOrder = "displayorder";
        public static readonly string SystemCreated = "systemcreated";
        public static readonly string Visible = "visible";
        public static readonly string ResourceName = "resourcename";
        public static readonly string GroupTypeId = "grouptypeid";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string BusinessModuleId = "businessmoduleid";
        public static readonly string PrivilegeId = "privilegeid";
        public static readonly string BusinessObjectRelationshipId = "businessobjectrelationshipid";
        public static readonly string RestrictToDefaultView = "restricttodefaultview";
        public static readonly string DefaultViewId = "defaultviewid";
        public static readonly string IsDefault = "isdefault";
        public static readonly string CanViewBusinessObjectId = "canviewbusinessobjectid";
        public static readonly string DisplayInDrawerMode = "displayindrawermode";

        /// <summary>
        /// Each name must equal the alias given as the third DataField argument in
        /// RetrieveMultipleQuery, such as "grouplabelid_cwname". DataView looks its columns up by
        /// these strings.
        /// </summary>
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly string DataFormIdName = "dataformid_cwname";
        public static readonly string GroupLabelIdName = "grouplabelid_cwname";
        public static readonly string DefaultViewIdName = "defaultviewid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string CanViewBusinessObjectIdName = "canviewbusinessobjectid_cwname";
        public static readonly string PrivilegeIdName = "privilegeid_cwname";
        public static readonly string BusinessObjectRelationshipIdName = "businessobjectrelationshipid_cwname";
        public static readonly string GroupTypeIdName = "grouptypeid_cwname";

        public static readonly int UniqueName_MaxLength = 100;
        public static readonly int ResourceName_MaxLength = 256;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        public static readonly int CanViewBusinessObjectIdName_MaxLength = 128;
        public static readonly int BusinessObjectRelationshipIdName_MaxLength = 450;
        public static readonly int DataFormIdName_MaxLength = 100;
        public static readonly int DefaultViewIdName_MaxLength = 200;
        public static readonly int GroupLabelIdName_MaxLength = 4000;
        public static readonly int PrivilegeIdName_MaxLength = 200;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
        #endregion
    }
}
