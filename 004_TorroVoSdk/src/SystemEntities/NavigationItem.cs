/*
 * Converts rows of the navigationitem table into typed NavigationItem objects and back into
 * records. SetValue fills the typed properties from lowercase column/value pairs, and
 * ToBusinessData writes them into a NavigationItemRecord under those same column names. The query
 * builders produce DataQuery objects in two shapes. A short column list serves lookup by id and
 * the cache loads in RetrieveById and RetrieveAll. A fuller list, with optional joined display
 * names, paging, sorting, search and a parent filter, serves request-driven lists. GetDependencies
 * and DataView supply component references and the default grid layout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using DataField = TorroVo.Sdk.Query.DataField;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The navigation item represents a way into the application (the top level navigation item is the menu item). Under the navigation item is the navigation item privilege. The navigation item represents the item in the menu and the navigation item privilege represents the restriction that can be placed on the item. The navigation item has a navigation sub group  (if it has a sub group).
    /// </summary>
    [Serializable, DataContract]
    public class NavigationItem : MetadataBase
    {
        /// <summary>
        /// Table name given to every DataQuery built here and to the base constructor. It is also
        /// restored into BusinessObjectName on deserialization and used as the table side of the
        /// item type option set field join.
        /// </summary>
        public const string DatabaseTableName = "navigationitem";
        /// <summary>
        /// Primary key column, also used as a case label in SetValue. Because SetValue lowercases
        /// the field name before switching, this constant must stay lowercase or the key would
        /// never be matched.
        /// </summary>
        public const string DatabasePrimaryKeyName = "navigationitemid";

        /// <summary>
        /// Column list for RetrieveByIdQuery and RetrieveMultipleQuery(bool), which feed the cache
        /// loads. It leaves out the four audit columns. Every name here has a matching case in
        /// SetValue, so a row read with this list fills each typed property it carries.
        /// </summary>
        private string[] GetFields()
        {
            string[] fields =
            {
                DatabasePrimaryKeyName,
                "businessmoduleid",
                "businessobjectrelationshipid",
                "canbecustomized",
                "dashboardid",
                "displayorder",
                "imagename",
                "inactive",
                "itemtypeid",
                "labelid",
                "navigationsubgroupid",
                "needallprivileges",
                "originatingproductid",
                "passparameters",
                "resourcename",
                "systemcreated",
                "targetpageorview",
                "uniquename",
                "visible"
            };
            return fields;
        }
        
        /// <summary>
        /// Column list for the request-driven query: the GetFields columns plus createdby,
        /// createdon, modifiedby and modifiedon. SetValue has no case for those four, so its switch
        /// passes over them.
        /// </summary>
        private string[] GetAllFields()
        {
            string[] fields =
            {
                "businessmoduleid",
                "businessobjectrelationshipid",
                "canbecustomized",
                "createdby",
                "createdon",
                "dashboardid",
                "displayorder",
                "imagename",
                "inactive",
                "itemtypeid",
                "labelid",
                "modifiedby",
                "modifiedon",
                DatabasePrimaryKeyName,
                "navigationsubgroupid",
                "needallprivileges",
                "originatingproductid",
                "passparameters",
                "resourcename",
                "systemcreated",
                "targetpageorview",
                "uniquename",
                "visible"
            };
            return fields;
        }
        
        /// <summary>
        /// Hands the table and key names to MetadataBase; OnDeserializing repeats the same pair for
        /// objects created without this constructor.
        /// </summary>
        public NavigationItem() : base(DatabaseTableName, DatabasePrimaryKeyName) { }
        
        /// <summary>
        /// Each nullable property stays null until SetValue receives a non-null value for its
        /// column, since null values are skipped there. A null property is also reported as not to
        /// be serialized by its ShouldSerialize method.
        /// </summary>
        [DataMember]
        public Guid? NavigationSubGroupId { get; set; }

        /// <summary>
        /// Text matched by the SearchBy Contain condition in the request query, and the first
        /// column of the default DataView.
        /// </summary>
        [DataMember]
        public string UniqueName { get; set; }

        [DataMember]
        public Guid? LabelId { get; set; }

        [DataMember]
        public Guid? BusinessObjectRelationshipId { get; set; }

        [DataMember]
        public bool? PassParameters { get; set; }

        /// <summary>
        /// Default sort column of the request query, until caller sort options replace it.
        /// </summary>
        [DataMember]
        public int? DisplayOrder { get; set; }

        [DataMember]
        public string ImageName { get; set; }

        [DataMember]
        public bool? NeedAllPrivileges { get; set; }

        [DataMember]
        public string TargetPageOrView { get; set; }

        [DataMember]
        public bool? Visible { get; set; }

        [DataMember]
        public string ResourceName { get; set; }

        [DataMember]
        public bool? SystemCreated { get; set; }

        [DataMember]
        public bool? CanBeCustomized { get; set; }

        [DataMember]
        public Guid? BusinessModuleId { get; set; }

        /// <summary>
        /// Numeric item type code. ItemType casts it to NavigationItemType, and the formatted query
        /// matches it against the numericcode of an option set value to get a display text.
        /// </summary>
        [DataMember]
        public int? ItemTypeId { get; set; }

        /// <summary>
        /// RetrieveMultipleQuery(false) keeps only rows whose inactive column equals false.
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public Guid? DashboardId { get; set; }

        
        /// <summary>
        /// These methods follow the ShouldSerializeX naming convention that serializers such as
        /// Json.NET and XmlSerializer check before writing a property. This class defines none for
        /// UniqueName, ImageName, TargetPageOrView or ResourceName, so those are not skipped this
        /// way.
        /// </summary>
        public bool ShouldSerializeNavigationSubGroupId()
        {
            return NavigationSubGroupId != null; 
        }
        
        public bool ShouldSerializeLabelId()
        {
            return LabelId != null; 
        }
        
        public bool ShouldSerializeBusinessObjectRelationshipId()
        {
            return BusinessObjectRelationshipId != null; 
        }
        
        public bool ShouldSerializePassParameters()
        {
            return PassParameters != null; 
        }
        
        public bool ShouldSerializeDisplayOrder()
        {
            return DisplayOrder != null; 
        }
        
        public bool ShouldSerializeNeedAllPrivileges()
        {
            return NeedAllPrivileges != null; 
        }
        
        public bool ShouldSerializeVisible()
        {
            return Visible != null; 
        }
        
        public bool ShouldSerializeSystemCreated()
        {
            return SystemCreated != null; 
        }
        
        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized != null; 
        }
        
        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId != null; 
        }
        
        public bool ShouldSerializeItemTypeId()
        {
            return ItemTypeId != null; 
        }
        
        public bool ShouldSerializeInactive()
        {
            return Inactive != null; 
        }
        
        public bool ShouldSerializeDashboardId()
        {
            return DashboardId != null; 
        }
        
        /// <summary>
        /// A null value returns at once, so a null column never clears a value already set. Field
        /// names are lowercased before matching, and unknown names fall through without effect. The
        /// (bool?) and (int?) casts unbox, so the boxed value must be exactly bool or int; for
        /// example a boxed long for displayorder throws InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
                return;

            switch (field.ToLower())
            {
                case "navigationsubgroupid":
                    NavigationSubGroupId = ToGuid(value);
                    break;
                case "uniquename":
                    UniqueName = (string) value;
                    break;
                case "labelid":
                    LabelId = ToGuid(value);
                    break;
                case "businessobjectrelationshipid":
                    BusinessObjectRelationshipId = ToGuid(value);
                    break;
                case "passparameters":
                    PassParameters = (bool?) value;
                    break;
                case "displayorder":
                    DisplayOrder = (int?) value;
                    break;
                case "imagename":
                    ImageName = (string) value;
                    break;
                case "needallprivileges":
                    NeedAllPrivileges = (bool?) value;
                    break;
                case "targetpageorview":
                    TargetPageOrView = (string) value;
                    break;
                case "visible":
                    Visible = (bool?) value;
                    break;
                case "resourcename":
                    ResourceName = (string) value;
                    break;
                case "systemcreated":
                    SystemCreated = (bool?) value;
                    break;
                case "canbecustomized":
                    CanBeCustomized = (bool?) value;
                    break;
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                    break;
                case "itemtypeid":
                    ItemTypeId = (int?) value;
                    break;
                case "inactive":
                    Inactive = (bool?) value;
                    break;
                case "dashboardid":
                    DashboardId = ToGuid(value);
                    break;
                // Sets DataId and Id to the same key. ToGuid(value).Value throws
                // InvalidOperationException if ToGuid yields null for a non-null value.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns the Guid-valued reference columns by name: subgroup, label, relationship,
        /// originating product, business module and dashboard. Any other name, including the
        /// primary key and non-Guid columns, returns null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "navigationsubgroupid":
                    return NavigationSubGroupId;
                case "labelid":
                    return LabelId;
                case "businessobjectrelationshipid":
                    return BusinessObjectRelationshipId;
                case "originatingproductid":
                    return OriginatingProductId;
                case "businessmoduleid":
                    return BusinessModuleId;
                case "dashboardid":
                    return DashboardId;
            }
            return null;
        }

        /// <summary>
        /// Writes every column that SetValue reads into a new NavigationItemRecord, nulls included.
        /// LabelIdName is not written. The `as T` cast yields null rather than throwing when T
        /// cannot hold a NavigationItemRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var businessDataObject = new NavigationItemRecord();
            businessDataObject["navigationsubgroupid"] = NavigationSubGroupId;
            businessDataObject["uniquename"] = UniqueName;
            businessDataObject["labelid"] = LabelId;
            businessDataObject["businessobjectrelationshipid"] = BusinessObjectRelationshipId;
            businessDataObject["passparameters"] = PassParameters;
            businessDataObject["displayorder"] = DisplayOrder;
            businessDataObject["imagename"] = ImageName;
            businessDataObject["needallprivileges"] = NeedAllPrivileges;
            businessDataObject["targetpageorview"] = TargetPageOrView;
            businessDataObject["visible"] = Visible;
            businessDataObject["resourcename"] = ResourceName;
            businessDataObject["systemcreated"] = SystemCreated;
            businessDataObject["canbecustomized"] = CanBeCustomized;
            businessDataObject["originatingproductid"] = OriginatingProductId;
            businessDataObject["businessmoduleid"] = BusinessModuleId;
            businessDataObject["itemtypeid"] = ItemTypeId;
            businessDataObject["inactive"] = Inactive;
            businessDataObject["dashboardid"] = DashboardId;
            // An object whose DataId is still Guid.Empty gets no key entry, so its record carries
            // no primary key value.
            if (this.DataId != Guid.Empty)
            {
                businessDataObject[DatabasePrimaryKeyName] = DataId;
            }
            return businessDataObject as T;
        }

        /// <summary>
        /// Selects the GetFields columns for the one row whose primary key equals id, under an And
        /// filter holding that single condition.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dataQuery;
        }
        
        /// <summary>
        /// When includeInactive is true, no condition is added and every row in the table is
        /// selected; RetrieveAll uses that form.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if (!includeInactive)
            {
                dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }
            return dataQuery;
        }
        
        /// <summary>
        /// Builds the list query for a RetrieveMultipleRequest. The steps are: optional
        /// display-name joins, a default order, optional paging, replacement of the order by caller
        /// sort options, a primary key tie-break, an optional UniqueName search and an optional
        /// parent filter. importMode only drops the created-by and modified-by user joins.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // Only when IncludeFormattedData is true does each reference column get a companion
            // column named column_cwname. It is read from a left-joined table whose alias is the
            // DataField's second argument, such as businessmodulebusinessmoduleid. Left joins keep
            // items whose reference is null.
            if (request.IncludeFormattedData == true)
            {
                dataQuery.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid","businessmoduleid_cwname"));
                dataQuery.Fields.Add(new DataField("name", "productoriginatingproductid","originatingproductid_cwname"));
                dataQuery.Fields.Add(new DataField("displayname", "businessobjectrelationshipbusinessobjectrelationshipid","businessobjectrelationshipid_cwname"));
                dataQuery.Fields.Add(new DataField("simpletext", "localizedstringlabelid","labelid_cwname"));
                dataQuery.Fields.Add(new DataField("uniquename", "navigationsubgroupnavigationsubgroupid","navigationsubgroupid_cwname"));
                // Each user field is added under the same importMode test as its join further
                // down. A field added without its join would name a table alias that is absent
                // from the query.
                if (!importMode)
                {
                    dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby","createdby_cwname"));
                }
                if (!importMode)
                {
                    dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby","modifiedby_cwname"));
                }
                // Each call joins a table on its key column to a column of this table, under the
                // alias named by the matching DataField above. For example, product.productid is
                // joined to originatingproductid under alias productoriginatingproductid.
                dataQuery.AddThisTableRelationship("businessmodule", "businessmoduleid","businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid",false);
                dataQuery.AddThisTableRelationship("product", "productid","originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid",false);
                dataQuery.AddThisTableRelationship("businessobjectrelationship", "businessobjectrelationshipid","businessobjectrelationshipid", JoinOperator.LeftJoin, "businessobjectrelationshipbusinessobjectrelationshipid",false);
                dataQuery.AddThisTableRelationship("localizedstring", "localizedstringid","labelid", JoinOperator.LeftJoin, "localizedstringlabelid",false);
                dataQuery.AddThisTableRelationship("navigationsubgroup", "navigationsubgroupid","navigationsubgroupid", JoinOperator.LeftJoin, "navigationsubgroupnavigationsubgroupid",false);
                if (!importMode)
                {
                    dataQuery.AddThisTableRelationship("systemuser", "systemuserid","createdby", JoinOperator.LeftJoin, "systemusercreatedby",false);
                }
                if (!importMode)
                {
                    dataQuery.AddThisTableRelationship("systemuser", "systemuserid","modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby",false);
                }
                // Item type text comes from optionsetvalue rows restricted by the fixed Guid to
                // one option set. AddFieldJoin then matches their numericcode to this table's
                // itemtypeid.
                dataQuery.Fields.Add(new DataField("text", "optionsetvalueitemtypeid", "itemtypeid_cwname"));
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvalueitemtypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("c732c64a-ac52-4d5d-b40e-ee9aa0f466f6"), false).AddFieldJoin("numericcode", DatabaseTableName, "itemtypeid");
            }
            
            // With no sort options, the final order is displayorder then navigationitemid. With
            // sort options [uniquename], the Clear removes displayorder and the order becomes
            // uniquename then navigationitemid.
            dataQuery.AddThisTableOrder("displayorder");
            // PageNumber and RecordsPerPage are read with .Value, so paging with either unset
            // throws InvalidOperationException.
            if (request.UsePaging)
            {
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }
            //We need to add record Id if the DataQuery has already an Order by applied.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName);
            //Build the Search Conditions
            if (request.SearchBy.IsNotEmpty())
            {
                // Adds a nested Or group holding one Contain condition on UniqueName under the
                // top-level And filter. An empty SearchBy adds no condition.
                dataQuery.Filter.AddFilter(LogicalOperator.Or).AddCondition(dataQuery.TableAlias, "UniqueName", ConditionOperatorType.Contain, request.SearchBy);
            }
            // ParentIdFieldName is a column name taken from the request, so it is checked by
            // ThrowIfInvalidDatabaseObjectName before it is put into the query. A field name given
            // without a ParentId adds no filter.
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                dataQuery.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                // Without a field name, the parent id filters on the subgroup column.
                dataQuery.AddThisTableCondition("NavigationSubGroupId", ConditionOperatorType.Equal, request.ParentId.Value);
            }
            return dataQuery;
        }

        /// <summary>
        /// Runs the id query through the DbContext cache retrieval and returns its first
        /// NavigationItem.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<NavigationItem>(RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Passes includeInactive as true, so the cache list holds inactive items as well.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> items = new List<MetadataBase>();
            var query = RetrieveMultipleQuery(true);
            items.AddRange(platformManager.DbContext.RetrieveMultipleForCache<NavigationItem>(query));
            return items;
        }

        /// <summary>
        /// DataContract deserialization does not run the constructor, so the table and key names
        /// the base class holds are set here before members are read.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Reports the relationship, label and subgroup references as components. Business module,
        /// dashboard and originating product ids are not included.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var dependencies = new List<Component>();
            AppendDependency(dependencies, this.BusinessObjectRelationshipId, ProductComponentType.BusinessObjectRelationship);
            AppendDependency(dependencies, this.LabelId, ProductComponentType.LocalizedString);
            AppendDependency(dependencies, this.NavigationSubGroupId, ProductComponentType.NavigationSubGroup);
            return dependencies;
        }

        /// <summary>
        /// Returns the item type enumeration for the current item type ID
        /// </summary>
        public NavigationItemType ItemType
        {
            // A null code gives Unknown. Any other code is cast without a range check, so
            // ItemTypeId 99 yields (NavigationItemType)99 even if no named member has that value.
            get
            {
                if (ItemTypeId == null) return NavigationItemType.Unknown;
                return (NavigationItemType) ItemTypeId.Value;
            }
        }


        /// <summary>
        /// The Label.
        /// </summary>
        public string LabelIdName { get; set; }

        #region Profile Logic
        /// <summary>
        /// The Default Dataview of the Object
        /// </summary>
        public static PublishedDataView DataView
        {
            // Builds a new PublishedDataView on every read, with name, label, order and visible
            // columns followed by the standard columns. Only the name column passes true as its
            // fifth argument.
            get
            {
                PublishedDataView dataview = new PublishedDataView { DefaultView = true };

                dataview.AddColumn(NavigationItemProperties.UniqueName, "Name", 200, 1, true, DataType.Unknown);
                
                dataview.AddColumn(NavigationItemProperties.LabelIdName, "Label", 300, 3, false, DataType.Unknown);
                
                dataview.AddColumn(NavigationItemProperties.DisplayOrder, "Order", 100, 4, false, DataType.Unknown);
                
                dataview.AddColumn(NavigationItemProperties.Visible, "Visible", 100, 4, false, DataType.Unknown);
                

                dataview.AddStandardColumns();
                return dataview;
            }
        }

        #endregion
        
    }
    
    
}
