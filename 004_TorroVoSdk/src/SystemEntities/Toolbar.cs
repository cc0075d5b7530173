/*
 * Represents one row of the toolbar table as a metadata entity and moves it between storage,
 * records and serialized forms. SetValue fills the nullable properties from column values, and
 * ToBusinessData copies them back into a ToolbarRecord. The query builders produce DataQuery
 * objects that RetrieveById and RetrieveAll hand to the platform's DbContext for caching. The
 * request-driven list query also joins lookup tables for display names when asked. Three JSON text
 * columns are parsed on first access into cached typed lists, and the ICacheData members report no
 * name or group keys.
 */
using TorroVo.Sdk.SystemEntities.Json;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities {
    [Serializable]
    [DataContract]
    public class Toolbar : MetadataBase, LorvoVia.Foundation.Interface.ICacheData {
        /// <summary>
        /// Both names are lowercase, so the primary-key case in SetValue matches after
        /// field.ToLower().
        /// </summary>
        public const string DatabaseTableName = "toolbar";
        public const string DatabasePrimaryKeyName = "toolbarid";

        /// <summary>
        /// Null means the JSON has not been parsed yet. Once filled, the list is kept even if
        /// ItemsJson is assigned again later.
        /// </summary>
        private System.Collections.Generic.List<ToolbarItemJson> _Items;
        private System.Collections.Generic.List<ToolbarScriptJson> _Scripts;
        private System.Collections.Generic.List<ToolbarItemPrivilegeJson> _ItemPrivileges;

        /// <summary>
        /// Column list for the by-id and all-records queries. It leaves out the createdby,
        /// createdon, modifiedby and modifiedon audit columns.
        /// </summary>
        private string[] GetFields() {
            return new string[] { DatabasePrimaryKeyName, "applicationtypeid", "businessobjectid", "inactive", "itemprivilegesjson", "itemsjson", "name", "originatingproductid", "scriptfilesjson", "systemcreated", "toolbarfor" };
        }

        /// <summary>
        /// Same columns plus the audit columns, with the key last. Only the request-driven list
        /// query uses this list.
        /// </summary>
        private string[] GetAllFields() {
            return new string[] { "applicationtypeid", "businessobjectid", "createdby", "createdon", "inactive", "itemprivilegesjson", "itemsjson", "modifiedby", "modifiedon", "name", "originatingproductid", "scriptfilesjson", "systemcreated", "toolbarfor", DatabasePrimaryKeyName };
        }

        public Toolbar() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region System Fields
        /// <summary>
        /// Business Object
        /// </summary>
        [DataMember]
        public Nullable<System.Guid> BusinessObjectId { get; set; }

        /// <summary>
        /// Toolbar Name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Toolbar For
        /// </summary>
        [DataMember]
        public Nullable<int> ToolbarFor { get; set; }

        /// <summary>
        /// System Created
        /// </summary>
        [DataMember]
        public Nullable<bool> SystemCreated { get; set; }

        /// <summary>
        /// Application Type
        /// </summary>
        [DataMember]
        public Nullable<int> ApplicationTypeId { get; set; }

        [DataMember]
        public Nullable<bool> Inactive { get; set; }

        /// <summary>
        /// Toolbar Items (JSON)
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string ItemsJson { get; set; }

        /// <summary>
        /// Raw JSON text parsed by ItemPrivileges. XmlIgnore keeps it out of XML output while JSON
        /// output still includes it.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string ItemPrivilegesJson { get; set; }

        /// <summary>
        /// Raw JSON text parsed by Scripts.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string ScriptFilesJson { get; set; }
        #endregion

        #region Should Serialize
        /// <summary>
        /// Newtonsoft.Json calls ShouldSerializeX methods by convention, so a null value here is
        /// left out of the JSON instead of written as null.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId() { return this.BusinessObjectId.HasValue; }

        public bool ShouldSerializeToolbarFor() { return this.ToolbarFor.HasValue; }

        public bool ShouldSerializeSystemCreated() { return this.SystemCreated.HasValue; }

        public bool ShouldSerializeApplicationTypeId() { return this.ApplicationTypeId.HasValue; }

        public bool ShouldSerializeInactive() { return this.Inactive.HasValue; }
        #endregion

        /// <summary>
        /// Null values return early, so the property keeps whatever it held before. Unknown field
        /// names fall through the switch and are ignored. The casts unbox directly, so toolbarfor
        /// must arrive as a boxed int and systemcreated as a boxed bool. A boxed long, for example,
        /// throws InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, Object value) {
            if (value == null) { return; }

            switch (field.ToLower()) {
                case "businessobjectid":
                    this.BusinessObjectId = ToGuid(value);
                    break;
                case "name":
                    this.Name = (string)value;
                    break;
                case "toolbarfor":
                    this.ToolbarFor = (Nullable<int>)value;
                    break;
                case "systemcreated":
                    this.SystemCreated = (Nullable<bool>)value;
                    break;
                case "originatingproductid":
                    this.OriginatingProductId = ToGuid(value);
                    break;
                case "applicationtypeid":
                    this.ApplicationTypeId = (Nullable<int>)value;
                    break;
                case "inactive":
                    this.Inactive = (Nullable<bool>)value;
                    break;
                case "itemsjson":
                    this.ItemsJson = (string)value;
                    break;
                case "itemprivilegesjson":
                    this.ItemPrivilegesJson = (string)value;
                    break;
                case "scriptfilesjson":
                    this.ScriptFilesJson = (string)value;
                    break;
                // The key sets both DataId and Id. .Value throws if ToGuid yields no value.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Only businessobjectid and originatingproductid resolve to a Guid. Any other name returns
        /// null.
        /// </summary>
        internal override Nullable<Guid> GetIdValue(string fieldName) {
            switch (fieldName.ToLower()) {
                case "businessobjectid":
                    return this.BusinessObjectId;
                case "originatingproductid":
                    return this.OriginatingProductId;

            }
            return null;
        }

        /// <summary>
        /// Every column is written, including nulls. The key is added only when DataId is not
        /// Guid.Empty, so a new record goes out without a key. The final as-cast returns null when
        /// T is not compatible with ToolbarRecord.
        /// </summary>
        public override T ToBusinessData<T>() {
            var item = new ToolbarRecord();
            item["businessobjectid"] = this.BusinessObjectId;
            item["name"] = this.Name;
            item["toolbarfor"] = this.ToolbarFor;
            item["systemcreated"] = this.SystemCreated;
            item["originatingproductid"] = this.OriginatingProductId;
            item["applicationtypeid"] = this.ApplicationTypeId;
            item["inactive"] = this.Inactive;
            item["itemsjson"] = this.ItemsJson;
            item["itemprivilegesjson"] = this.ItemPrivilegesJson;
            item["scriptfilesjson"] = this.ScriptFilesJson;

            if (this.DataId != System.Guid.Empty) {
                item[Toolbar.DatabasePrimaryKeyName] = this.DataId;
            }
            return item as T;
        }

        /// <summary>
        /// Single equality condition on toolbarid inside an AND filter.
        /// </summary>
        internal override Query.DataQuery RetrieveByIdQuery(System.Guid id) {
            var query = new Query.DataQuery(DatabaseTableName, GetFields()) {
                PrimaryKeyName = Toolbar.DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And)
            };
            query.AddThisTableCondition(
                        Toolbar.DatabasePrimaryKeyName,
                        LorvoVia.Foundation.Enums.ConditionOperatorType.Equal,
                        id);

            return query;
        }

        /// <summary>
        /// RetrieveAll passes true, so the cache gets inactive toolbars too. False adds an inactive
        /// = false condition.
        /// </summary>
        internal override Query.DataQuery RetrieveMultipleQuery(bool includeInactive) {
            var query = new Query.DataQuery(DatabaseTableName, GetFields()) {
                PrimaryKeyName = Toolbar.DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And)
            };
            if (!includeInactive) {
                query.AddThisTableCondition(
                            "inactive",
                            LorvoVia.Foundation.Enums.ConditionOperatorType.Equal,
                            false);
            }
            return query;
        }

        /// <summary>
        /// Starts from every column, including audit fields, ordered by name. Display names are
        /// added only when formatted data is requested.
        /// </summary>
        internal override Query.DataQuery RetrieveMultipleQuery(ServiceRequest.RetrieveMultipleRequest request, bool importMode) {
            var query = new Query.DataQuery(DatabaseTableName, GetAllFields()) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And)
            };

            // A null IncludeFormattedData counts as false. Import mode skips the systemuser joins
            // for creator and modifier names. Each lookup pairs a *_cwname display field with a
            // left join under the same alias, so toolbars without a related row are still returned
            // with an empty name.
            if (request.IncludeFormattedData.GetValueOrDefault()) {
                if (!importMode) {
                    query.Fields.Add(new Query.DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }
                if (!importMode) {
                    query.Fields.Add(new Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }
                query.Fields.Add(new Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new Query.DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));

                if (!importMode) {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby");
                }
                if (!importMode) {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby");
                }
                query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid");

                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", Enums.JoinOperator.LeftJoin, "businessobjectbusinessobjectid");

                query.Fields.Add(new Query.DataField("text", "optionsetvaluetoolbarfor", "toolbarfor_cwname"));
                // The option set join is limited to one optionsetid and matches
                // optionsetvalue.numericcode to this table's toolbarfor, giving the option text
                // for the stored number.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluetoolbarfor", "optionsetid", Enums.JoinOperator.LeftJoin, System.Guid.Parse("3F5C26E3-417A-495E-89B4-93594234E8AB")).AddFieldJoin("numericcode", DatabaseTableName, "toolbarfor");

                query.Fields.Add(new Query.DataField("text", "optionsetvalueapplicationtypeid", "applicationtypeid_cwname"));
                // Same pattern for applicationtypeid against its own option set.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueapplicationtypeid", "optionsetid", Enums.JoinOperator.LeftJoin, System.Guid.Parse("88BB612F-C0AB-4C9F-9C1E-95A0637238E2")).AddFieldJoin("numericcode", DatabaseTableName, "applicationtypeid");
                
            }
            // Name is the default order. If the request has SortOptions, the Orders list is
            // cleared and replaced by them.
            query.AddThisTableOrder("name", LorvoVia.Foundation.Enums.SortOrder.Ascending);
            // UsePaging expects PageNumber and RecordsPerPage to be set; .Value throws when either
            // is null.
            if (request.UsePaging) {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0) {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is appended after any ordering, so rows with equal sort values keep
            // a fixed order from page to page.
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

            // The search text goes into its own OR group with a single Contains condition on Name,
            // nested inside the outer AND filter.
            if (StringExtension.IsNotEmpty(request.SearchBy)) {
                query.Filter.AddFilter(Enums.LogicalOperator.Or).AddCondition(query.TableAlias, "Name", LorvoVia.Foundation.Enums.ConditionOperatorType.Contains, request.SearchBy);
            }

            // A caller-supplied column name is checked with ThrowIfInvalidDatabaseObjectName
            // before it becomes a condition, and only when ParentId has a value. Without a field
            // name, ParentId filters on BusinessObjectId. For example, ParentId set and
            // ParentIdFieldName empty limits results to toolbars of that business object.
            if (StringExtension.IsNotEmpty(request.ParentIdFieldName)) {
                if (request.ParentId.HasValue) {
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
                }
            } else {

                if (request.ParentId.HasValue) {
                    query.AddThisTableCondition("BusinessObjectId", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            return query;
        }

        /// <summary>
        /// Runs the by-id query and returns the first match through the cache-oriented DbContext
        /// call.
        /// </summary>
        internal override MetadataBase RetrieveById(System.Guid id, Interface.IPlatformManager platformManager) {
            return platformManager.DbContext.RetrieveFirstForCache<Toolbar>(RetrieveByIdQuery(id));
        }

        internal override List<MetadataBase> RetrieveAll(Interface.IPlatformManager platformManager) {
            var results = new List<MetadataBase>();
            results.AddRange(platformManager.DbContext.RetrieveMultipleForCache<Toolbar>(RetrieveMultipleQuery(true)));
            return results;
        }

        /// <summary>
        /// The business object is the only dependency offered, passed as BusinessObjectId with type
        /// BusinessObject.
        /// </summary>
        internal override List<Component> GetDependencies() {
            var result = new List<Component>();
            AppendDependency(result, this.BusinessObjectId, Enums.ProductComponentType.BusinessObject);
            return result;
        }

        #region OnDeserialize
        /// <summary>
        /// DataContract deserialization does not run the constructor, so the table and key names
        /// the constructor would pass to the base are set here instead.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c) {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion

        #region ICacheData Implementation
        /// <summary>
        /// Toolbars are cached by id only. No name or group keys are used, so the group ids are
        /// Guid.Empty and the field names are empty strings.
        /// </summary>
        public bool StoreByName {
            get { return false; }
        }

        public bool StoreByGroupId1 {
            get { return false; }
        }

        public bool StoreByGroupId2 {
            get { return false; }
        }

        public Guid CacheGroupId1 {
            get { return Guid.Empty; }
        }

        public Guid CacheGroupId2 {
            get { return Guid.Empty; }
        }

        public string GroupId1Field {
            get { return ""; }
        }

        public string GroupId2Field {
            get { return ""; }
        }

        public string CacheNameField {
            get { return ""; }
        }
        #endregion


        /// <summary>
        /// The type of toolbar called
        /// </summary>
        [XmlIgnore]
        public Enums.ToolbarType ToolbarForType {
            // A null ToolbarFor reads as Unknown, and any stored number is cast to the enum as is.
            get {
                if (this.ToolbarFor.HasValue) {
                    return (Enums.ToolbarType)this.ToolbarFor.Value;
                }
                return Enums.ToolbarType.Unknown;
            }
            // Assigning Unknown does nothing. An existing ToolbarFor cannot be cleared through
            // this setter, only through ToolbarFor itself.
            set {
                if (value != Enums.ToolbarType.Unknown) {
                    this.ToolbarFor = (int)value;
                }
            }
        }

        /// <summary>
        /// Optionset Value
        /// </summary>
        [XmlIgnore]
        public Enums.ToolbarApplicationType ApplicationType {
            // Same mapping as ToolbarForType, over ApplicationTypeId.
            get {
                if (this.ApplicationTypeId.HasValue) {
                    return (Enums.ToolbarApplicationType)this.ApplicationTypeId.Value;
                }
                return Enums.ToolbarApplicationType.Unknown;
            }
            set {
                if (value != Enums.ToolbarApplicationType.Unknown) {
                    this.ApplicationTypeId = (int)value;
                }
            }
        }

        #region View Associations
        /// <summary>
        /// A new view is built on each access. Name is the first column at width 200. Toolbar For
        /// and Application Type both use order value 2.
        /// </summary>
        public static PublishedDataView DataView {
            get {
                var dataView = new PublishedDataView() { DefaultView = true };
                dataView.AddColumn(ToolbarProperties.Name, "Name", 200, 1, true);
                dataView.AddColumn(ToolbarProperties.ToolbarForName, "Toolbar For", 150, 2, false);
                dataView.AddColumn(ToolbarProperties.ApplicationTypeIdName, "Application Type", 300, 2, false);
                dataView.AddStandardColumns();
                return dataView;
            }
        }
        #endregion

        #region Json
        /// <summary>
        /// Items
        /// </summary>
        public System.Collections.Generic.List<ToolbarItemJson> Items {
            // On first access ItemsJson is parsed and sorted by DisplayOrder, with a null order
            // counted as 0. For example, orders 2, null, 1 come out as null, 1, 2. OrderBy is
            // stable, so equal orders keep their JSON sequence.
            get {
                if (_Items == null) {
                    if (StringExtension.IsNotEmpty(ItemsJson)) {
                        _Items = LorvoVia.Foundation.Helpers.JsonSerializer.Deserialize<System.Collections.Generic.List<ToolbarItemJson>>(ItemsJson).OrderBy(x => x.DisplayOrder.GetValueOrDefault()).ToList();
                    }
                }
                // Missing or empty JSON yields an empty list that is cached like a parsed one.
                // There is no setter, so callers edit the returned list in place, and no shown
                // code writes those edits back to ItemsJson.
                if (_Items == null) {
                    _Items = new System.Collections.Generic.List<ToolbarItemJson>();
                }

                return _Items;
            }
        }

        /// <summary>
        /// Scripts
        /// </summary>
        public System.Collections.Generic.List<ToolbarScriptJson> Scripts {
            get {
                if (_Scripts == null) {
                    // Unlike Items, scripts keep the order they have in the JSON.
                    if (StringExtension.IsNotEmpty(this.ScriptFilesJson)) {
                        _Scripts = LorvoVia.Foundation.Helpers.JsonSerializer.Deserialize<System.Collections.Generic.List<ToolbarScriptJson>>(ScriptFilesJson);
                    }
                }
                if (_Scripts == null) {
                    _Scripts = new System.Collections.Generic.List<ToolbarScriptJson>();
                }

                return _Scripts;
            }
            // Setting null makes the next read parse ScriptFilesJson again. Setting a list
            // replaces the cached one without touching ScriptFilesJson.
            set {
                _Scripts = value;
            }
        }

        /// <summary>
        /// Item Privileges
        /// </summary>
        public System.Collections.Generic.List<ToolbarItemPrivilegeJson> ItemPrivileges {
            // Parsed once from ItemPrivilegesJson with no sorting. An empty or missing value gives
            // a cached empty list.
            get {
                if (_ItemPrivileges == null) {
                    if (StringExtension.IsNotEmpty(this.ItemPrivilegesJson)) {
                        _ItemPrivileges = LorvoVia.Foundation.Helpers.JsonSerializer.Deserialize<System.Collections.Generic.List<ToolbarItemPrivilegeJson>>(ItemPrivilegesJson);
                    }
                }
                if (_ItemPrivileges == null) {
                    _ItemPrivileges = new System.Collections.Generic.List<ToolbarItemPrivilegeJson>();
                }

                return _ItemPrivileges;
            }
        }
        #endregion
    }
}
