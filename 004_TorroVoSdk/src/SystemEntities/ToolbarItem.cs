/*
 * Maps one row of the toolbaritem table to a serializable object and builds the queries that read
 * such rows. Rows come in through SetValue, one column at a time, keyed by the lower-cased column
 * name. They go out through ToBusinessData, which copies the same columns into a
 * ToolbarItemRecord. The query builders use two column lists: the short one for by-id lookups and
 * cache loading, and the long one, with audit columns, for list requests that may also join
 * related tables for display names. The ShouldSerialize methods let Json.NET skip nullable members
 * that hold no value, and OnDeserializing restores the table and key names that the constructor
 * would otherwise set.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A null in any nullable property means the column was not loaded or not set. SetValue skips
    /// null inputs, so a loaded value can be replaced only by another value, never cleared back to
    /// null.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ToolbarItem : MetadataBase
    {
        /// <summary>
        /// Table name handed to the base constructor and to OnDeserializing, and used as the table
        /// in every query and in the option-set field join.
        /// </summary>
        public const string DatabaseTableName = "toolbaritem";
        /// <summary>
        /// Primary key column. It can be a switch label in SetValue because it is a const, and list
        /// queries append it as the final sort.
        /// </summary>
        public const string DatabasePrimaryKeyName = "toolbaritemid";

        /// <summary>
        /// Column list for RetrieveByIdQuery and RetrieveMultipleQuery(Boolean), the paths used to
        /// fill the cache. It lacks the createdby, createdon, modifiedby and modifiedon columns
        /// that GetAllFields has, so items read this way never get those values. A new array is
        /// returned on each call.
        /// </summary>
        private String[] GetFields()
        {
            var defaultFields = new[] {
                DatabasePrimaryKeyName,
                "action",
                "availableincreatemode",
                "availableininactivemode",
                "availableinupdatemode",
                "businessfeatureid",
                "businessmoduleid",
                "canbecustomized",
                "disableinofflinemode",
                "displayinactionmenu",
                "displayindrawermode",
                "displayorder",
                "functionname",
                "imagename",
                "inactive",
                "labelid",
                "name",
                "needallprivileges",
                "originatingproductid",
                "passparameters",
                "systemcreated",
                "toolbarid",
                "tooltipid",
                "url",
                "visible"
            };

            return defaultFields;
        }

        /// <summary>
        /// Column list for the request-driven RetrieveMultipleQuery. It holds the same columns as
        /// GetFields plus the four audit columns, in alphabetical order, with the key placed among
        /// them rather than first.
        /// </summary>
        private String[] GetAllFields()
        {
            var allFields = new[] {
                "action",
                "availableincreatemode",
                "availableininactivemode",
                "availableinupdatemode",
                "businessfeatureid",
                "businessmoduleid",
                "canbecustomized",
                "createdby",
                "createdon",
                "disableinofflinemode",
                "displayinactionmenu",
                "displayindrawermode",
                "displayorder",
                "functionname",
                "imagename",
                "inactive",
                "labelid",
                "modifiedby",
                "modifiedon",
                "name",
                "needallprivileges",
                "originatingproductid",
                "passparameters",
                "systemcreated",
                "toolbarid",
                DatabasePrimaryKeyName,
                "tooltipid",
                "url",
                "visible"
            };

            return allFields;
        }

        /// <summary>
        /// Sets the table and key names on the base. Deserialization that bypasses constructors
        /// relies on OnDeserializing to set the same values.
        /// </summary>
        public ToolbarItem() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember]
        public Guid? ToolbarId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int? Action { get; set; }

        [DataMember]
        public Guid? LabelId { get; set; }

        [DataMember]
        public Guid? TooltipId { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public Boolean? AvailableInCreateMode { get; set; }

        [DataMember]
        public Boolean? AvailableInInactiveMode { get; set; }

        [DataMember]
        public int? DisplayOrder { get; set; }

        [DataMember]
        public Boolean? PassParameters { get; set; }

        [DataMember]
        public string ImageName { get; set; }

        [DataMember]
        public Boolean? NeedAllPrivileges { get; set; }

        [DataMember]
        public string FunctionName { get; set; }

        [DataMember]
        public Boolean? Visible { get; set; }

        /// <summary>
        /// Typed view over Action rather than a separately stored value. XmlIgnore keeps it out of
        /// XML, so only Action is written there, while DataMember still includes it in
        /// data-contract and Json.NET output.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public ToolbarAction ToolbarAction
        {
            get
            {
                // A null Action reads as Unknown. Any stored integer is cast without a range
                // check, so a code with no matching enum member still comes back as that number.
                if (Action.HasValue)
                    return (ToolbarAction)Action.Value;

                return ToolbarAction.Unknown;
            }
            set
            {
                // Assigning Unknown is ignored rather than clearing Action. With Action = 3,
                // setting Unknown leaves Action at 3, and the getter still returns member 3.
                if (value != ToolbarAction.Unknown)
                    Action = (int)value;
            }
        }

        /// <summary>
        /// Unlike the other flags, this is a plain Boolean that SetValue, the field lists and
        /// ToBusinessData never touch. It holds only what serialization or callers put there.
        /// </summary>
        [DataMember]
        public Boolean Disabled { get; set; }

        [DataMember]
        public Boolean? AvailableInUpdateMode { get; set; }

        [DataMember]
        public Boolean? DisplayInActionMenu { get; set; }

        [DataMember]
        public Boolean? CanBeCustomized { get; set; }

        [DataMember]
        public Boolean? SystemCreated { get; set; }

        [DataMember]
        public Guid? BusinessFeatureId { get; set; }

        [DataMember]
        public Guid? BusinessModuleId { get; set; }

        [DataMember]
        public Boolean? DisableInOfflineMode { get; set; }

        [DataMember]
        public Boolean? Inactive { get; set; }

        [DataMember]
        public Boolean? DisplayInDrawerMode { get; set; }

        /// <summary>
        /// Json.NET calls ShouldSerializeX before writing property X. Returning HasValue leaves a
        /// null nullable member out instead of writing it as null. Name, Url, ImageName,
        /// FunctionName and Disabled have no such method and follow the serializer's normal
        /// settings.
        /// </summary>
        public Boolean ShouldSerializeToolbarId()
        {
            return ToolbarId.HasValue;
        }

        public Boolean ShouldSerializeAction()
        {
            return Action.HasValue;
        }

        public Boolean ShouldSerializeLabelId()
        {
            return LabelId.HasValue;
        }

        public Boolean ShouldSerializeTooltipId()
        {
            return TooltipId.HasValue;
        }

        public Boolean ShouldSerializeAvailableInCreateMode()
        {
            return AvailableInCreateMode.HasValue;
        }

        public Boolean ShouldSerializeAvailableInInactiveMode()
        {
            return AvailableInInactiveMode.HasValue;
        }

        public Boolean ShouldSerializeDisplayOrder()
        {
            return DisplayOrder.HasValue;
        }

        public Boolean ShouldSerializePassParameters()
        {
            return PassParameters.HasValue;
        }

        public Boolean ShouldSerializeNeedAllPrivileges()
        {
            return NeedAllPrivileges.HasValue;
        }

        public Boolean ShouldSerializeVisible()
        {
            return Visible.HasValue;
        }

        public Boolean ShouldSerializeAvailableInUpdateMode()
        {
            return AvailableInUpdateMode.HasValue;
        }

        public Boolean ShouldSerializeDisplayInActionMenu()
        {
            return DisplayInActionMenu.HasValue;
        }

        public Boolean ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }

        public Boolean ShouldSerializeSystemCreated()
        {
            return SystemCreated.HasValue;
        }

        public Boolean ShouldSerializeBusinessFeatureId()
        {
            return BusinessFeatureId.HasValue;
        }

        public Boolean ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }

        public Boolean ShouldSerializeDisableInOfflineMode()
        {
            return DisableInOfflineMode.HasValue;
        }

        public Boolean ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        public Boolean ShouldSerializeDisplayInDrawerMode()
        {
            return DisplayInDrawerMode.HasValue;
        }

        /// <summary>
        /// Receives one column value from a database row. The field name is lower-cased, so
        /// matching ignores case. Unrecognised names, including the audit columns, fall through and
        /// are ignored. A null value returns early and leaves the property as it was.
        /// </summary>
        internal override void SetValue(String field, Object value)
        {
            if (value == null)
                return;

            switch (field.ToLower())
            {
                case "toolbarid":
                    ToolbarId = ToGuid(value);
                    break;
                case "name":
                    // String columns use a direct (String) cast, so any non-string value throws
                    // InvalidCastException.
                    Name = (String)value;
                    break;
                case "action":
                    // These are direct unboxing casts: the boxed value must be exactly an Int32
                    // (or a Boolean for the flag cases below), or an InvalidCastException is
                    // thrown. Guid columns go through ToGuid instead.
                    Action = (Int32?)value;
                    break;
                case "labelid":
                    LabelId = ToGuid(value);
                    break;
                case "tooltipid":
                    TooltipId = ToGuid(value);
                    break;
                case "url":
                    Url = (String)value;
                    break;
                case "availableincreatemode":
                    AvailableInCreateMode = (Boolean?)value;
                    break;
                case "availableininactivemode":
                    AvailableInInactiveMode = (Boolean?)value;
                    break;
                case "displayorder":
                    DisplayOrder = (Int32?)value;
                    break;
                case "passparameters":
                    PassParameters = (Boolean?)value;
                    break;
                case "imagename":
                    ImageName = (String)value;
                    break;
                case "needallprivileges":
                    NeedAllPrivileges = (Boolean?)value;
                    break;
                case "functionname":
                    FunctionName = (String)value;
                    break;
                case "visible":
                    Visible = (Boolean?)value;
                    break;
                case "availableinupdatemode":
                    AvailableInUpdateMode = (Boolean?)value;
                    break;
                case "displayinactionmenu":
                    DisplayInActionMenu = (Boolean?)value;
                    break;
                case "canbecustomized":
                    CanBeCustomized = (Boolean?)value;
                    break;
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "systemcreated":
                    SystemCreated = (Boolean?)value;
                    break;
                case "businessfeatureid":
                    BusinessFeatureId = ToGuid(value);
                    break;
                case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                    break;
                case "disableinofflinemode":
                    DisableInOfflineMode = (Boolean?)value;
                    break;
                case "inactive":
                    Inactive = (Boolean?)value;
                    break;
                case "displayindrawermode":
                    DisplayInDrawerMode = (Boolean?)value;
                    break;
                // The key column fills both DataId and Id with the same Guid. ToGuid must yield a
                // value here, because .Value on an empty Guid? throws.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns the Guid held in a reference column, matching the name without regard to case.
        /// The primary key and any non-reference or unknown column yield null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "toolbarid":
                    return ToolbarId;
                case "labelid":
                    return LabelId;
                case "tooltipid":
                    return TooltipId;
                case "originatingproductid":
                    return OriginatingProductId;
                case "businessfeatureid":
                    return BusinessFeatureId;
                case "businessmoduleid":
                    return BusinessModuleId;
            }

            return null;
        }

        /// <summary>
        /// Copies every column property, null or not, into a ToolbarItemRecord indexed by column
        /// name; this is the inverse of SetValue. The result is cast with as, so if T is not a type
        /// the record converts to by reference, null is returned.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var businessData = new ToolbarItemRecord();

            businessData["toolbarid"] = ToolbarId;
            businessData["name"] = Name;
            businessData["action"] = Action;
            businessData["labelid"] = LabelId;
            businessData["tooltipid"] = TooltipId;
            businessData["url"] = Url;
            businessData["availableincreatemode"] = AvailableInCreateMode;
            businessData["availableininactivemode"] = AvailableInInactiveMode;
            businessData["displayorder"] = DisplayOrder;
            businessData["passparameters"] = PassParameters;
            businessData["imagename"] = ImageName;
            businessData["needallprivileges"] = NeedAllPrivileges;
            businessData["functionname"] = FunctionName;
            businessData["visible"] = Visible;
            businessData["availableinupdatemode"] = AvailableInUpdateMode;
            businessData["displayinactionmenu"] = DisplayInActionMenu;
            businessData["canbecustomized"] = CanBeCustomized;
            businessData["originatingproductid"] = OriginatingProductId;
            businessData["systemcreated"] = SystemCreated;
            businessData["businessfeatureid"] = BusinessFeatureId;
            businessData["businessmoduleid"] = BusinessModuleId;
            businessData["disableinofflinemode"] = DisableInOfflineMode;
            businessData["inactive"] = Inactive;
            businessData["displayindrawermode"] = DisplayInDrawerMode;

            // Only an item with a non-empty DataId gets a key entry in the record.
            if (DataId != Guid.Empty)
                businessData[DatabasePrimaryKeyName] = DataId;

            return businessData as T;
        }

        /// <summary>
        /// Builds an AND-filtered query over the short column list that matches one row by primary
        /// key; RetrieveById runs it.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var getQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            getQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);

            return getQuery;
        }

        /// <summary>
        /// List query over the short column list. With includeInactive false it adds the condition
        /// inactive = false. RetrieveAll passes true, so the cache also holds inactive items.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(Boolean includeInactive)
        {
            var getQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (includeInactive == false)
                getQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equals, false);

            return getQuery;
        }

        /// <summary>
        /// Builds the query for a list request. Column selection, joins, ordering, paging, search
        /// and parent filtering are applied in that order, onto one AND filter. importMode leaves
        /// out the two systemuser joins and their name fields.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, Boolean importMode)
        {
            var getQuery = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // Formatted data adds display-name columns taken from joined tables. Each DataField
            // names a column, the alias of a joined table, and an output name ending in _cwname.
            // Each alias must match the last argument of a relationship call below. For example,
            // toolbartoolbarid joins toolbar on toolbarid and supplies toolbarid_cwname.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                getQuery.Fields.Add(new DataField("name", "businessfeaturebusinessfeatureid", "businessfeatureid_cwname"));
                getQuery.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                getQuery.Fields.Add(new DataField("name", "toolbartoolbarid", "toolbarid_cwname"));

                if (!importMode)
                {
                    getQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }

                getQuery.Fields.Add(new DataField("simpletext", "localizedstringtooltipid", "tooltipid_cwname"));

                if (!importMode)
                {
                    getQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }

                getQuery.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                getQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                // All joins are left joins, so items whose reference column is null, or points at
                // no row, are still returned, with a null display name.
                getQuery.AddThisTableRelationship("businessfeature", "businessfeatureid", "businessfeatureid", JoinOperator.LeftJoin, "businessfeaturebusinessfeatureid");
                getQuery.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                getQuery.AddThisTableRelationship("toolbar", "toolbarid", "toolbarid", JoinOperator.LeftJoin, "toolbartoolbarid");

                if (!importMode)
                {
                    getQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                }

                // The localizedstring table is joined twice, once for each reference column; the
                // distinct aliases keep the tooltip and label texts apart.
                getQuery.AddThisTableRelationship("localizedstring", "localizedstringid", "tooltipid", JoinOperator.LeftJoin, "localizedstringtooltipid");

                if (!importMode)
                {
                    getQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                }

                getQuery.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid");
                getQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                getQuery.Fields.Add(new DataField("text", "optionsetvalueaction", "action_cwname"));

                // Fixed option set id passed as the filter of the optionsetvalue join. The join
                // also matches numericcode to this table's action column, so action_cwname is the
                // text of the option whose code equals Action.
                var storedProducedActionGuid = new Guid("4cf330bc-3203-447f-86e8-64fd1ae7b63d");
                var storedProducedActionRelation = getQuery.AddFilteredRelationship("optionsetvalue", "optionsetvalueaction", "optionsetid", JoinOperator.LeftJoin, storedProducedActionGuid);

                storedProducedActionRelation.AddFieldJoin("numericcode", DatabaseTableName, "action");
            }

            // displayorder is the default sort; it is replaced below when the request supplies
            // sort options.
            getQuery.AddThisTableOrder("displayorder");

            // When paging is on, PageNumber and RecordsPerPage must both have values, because
            // .Value throws otherwise.
            if (request.UsePaging)
            {
                getQuery.PageNumber = request.PageNumber.Value;
                getQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Sort options from the request clear the default displayorder sort and replace it
            // entirely, rather than adding to it.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                getQuery.Orders.Clear();
                getQuery.Orders.AddRange(request.SortOptions);
            }

            // Appended after either ordering, so rows tied on every earlier sort key come back in
            // primary key order. For example, two items that both have displayorder 10 are ordered
            // by toolbaritemid.
            getQuery.AddThisTableOrder(getQuery.PrimaryKeyName, SortOrder.Ascending);

            // Search adds a nested OR group holding one Like condition on Name. The pattern is
            // request.SearchBy as given; no wildcards are added here.
            if (request.SearchBy.IsNotEmpty())
            {
                getQuery.Filter
                    .AddFilter(LogicalOperator.Or)
                    .AddCondition(getQuery.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
            }

            // A parent column named by the caller is checked with ThrowIfInvalidDatabaseObjectName
            // before it becomes part of the query. If the name is given but ParentId is null, no
            // parent filter is added.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId.HasValue)
                {
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    getQuery.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equals, request.ParentId.Value);
                }
            }
            else
            {
                // Without a named parent column, ParentId filters on ToolbarId, which limits the
                // list to the items of one toolbar.
                if (request.ParentId.HasValue)
                    getQuery.AddThisTableCondition("ToolbarId", ConditionOperatorType.Equals, request.ParentId.Value);
            }

            return getQuery;
        }

        /// <summary>
        /// Runs the by-id query through the cache retrieval path of the platform's DbContext.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<ToolbarItem>(RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Loads every item, inactive ones included, for the cache, typed as MetadataBase.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var toolbarItemList = new List<MetadataBase>();

            toolbarItemList.AddRange(platformManager.DbContext.RetrieveMultipleForCache<ToolbarItem>(RetrieveMultipleQuery(includeInactive: true)));

            return toolbarItemList;
        }

        /// <summary>
        /// Lists the toolbar and the two localized strings this item refers to. BusinessFeatureId,
        /// BusinessModuleId and OriginatingProductId are not passed to AppendDependency.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            List<Component> components = new List<Component>();

            AppendDependency(components, ToolbarId, ProductComponentType.Toolbar);
            AppendDependency(components, TooltipId, ProductComponentType.LocalizedString);
            AppendDependency(components, LabelId, ProductComponentType.LocalizedString);

            return components;
        }

        /// <summary>
        /// Serializers that create objects without running constructors, such as
        /// DataContractSerializer, would leave the names set by the base constructor empty. This
        /// restores them before members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Builds a new default view on every read, so a caller can change the returned object
        /// without affecting others. Columns are added in the order shown, followed by the standard
        /// columns from AddStandardColumns.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var dataView = new PublishedDataView();
                dataView.DefaultView = true;

                dataView.AddColumn(ToolbarItemProperties.Name, "Name", 200, 1, true, DataType.Unknown);
                dataView.AddColumn(ToolbarItemProperties.ActionName, "Action", 200, 2, false, DataType.Unknown);
                dataView.AddColumn(ToolbarItemProperties.DisplayOrder, "Order", 100, 3, false, DataType.Unknown);
                dataView.AddColumn(ToolbarItemProperties.Visible, "Visible?", 200, 5, false, DataType.Boolean);
                dataView.AddColumn(ToolbarItemProperties.AvailableInCreateMode, "Create Mode?", 200, 4, false, DataType.Boolean);
                dataView.AddColumn(ToolbarItemProperties.AvailableInInactiveMode, "Inactive Mode?", 200, 5, false, DataType.Boolean);
                dataView.AddColumn(ToolbarItemProperties.AvailableInUpdateMode, "Update Mode?", 200, 5, false, DataType.Boolean);
                dataView.AddColumn(ToolbarItemProperties.BusinessModuleIdName, "Module", 200, 1, false, DataType.Unknown);
                dataView.AddColumn(ToolbarItemProperties.BusinessFeatureIdName, "Feature", 200, 1, false, DataType.Unknown);
                dataView.AddStandardColumns();

                return dataView;
            }
        }
    }
}
