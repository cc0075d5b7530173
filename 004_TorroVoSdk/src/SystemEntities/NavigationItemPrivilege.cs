/*
 * Converts rows of the navigationitemprivilege table, each tied to a navigation item through
 * NavigationItemId, into typed objects and back. SetValue fills properties from lowercase
 * column/value pairs, and ToBusinessData writes them into a NavigationItemPrivilegeRecord under
 * the same names. Short-column queries serve lookup by id and the cache loads. A full-column query
 * serves request-driven lists, with optional joined display names, paging, sorting and a parent
 * filter that defaults to the navigation item. GetDependencies and DataView supply component
 * references and the default grid layout.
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
    /// The navigation item privilege represents the rule which allow users access to read the navigation item on the module tree. There is usually a 1:1 ratio between the navigation item privilege and the navigation item. A privilege is required to view/edit/create navigation item privilege on a non-objectbased privilege and a business object is required for a object-based privilege.
    /// </summary>
    [Serializable, DataContract]
    public class NavigationItemPrivilege : MetadataBase
    {
        /// <summary>
        /// Table name given to every DataQuery here and to the base constructor; it is restored
        /// into BusinessObjectName on deserialization.
        /// </summary>
        public const string DatabaseTableName = "navigationitemprivilege";
        /// <summary>
        /// Primary key column, also a case label in SetValue. It must stay lowercase because the
        /// field name is lowercased before that switch.
        /// </summary>
        public const string DatabasePrimaryKeyName = "navigationitemprivilegeid";

        /// <summary>
        /// Column list for RetrieveByIdQuery and RetrieveMultipleQuery(bool). It leaves out the
        /// audit columns, and each name here has a case in SetValue.
        /// </summary>
        private string[] GetFields()
        {
            string[] fields =
            {
                DatabasePrimaryKeyName,
                "businessobjectbased",
                "businessobjectid",
                "createprivilegeid",
                "deleteprivilegeid",
                "editprivilegeid",
                "inactive",
                "navigationitemid",
                "originatingproductid",
                "privilegeid",
                "shareprivilegeid",
                "viewprivilegeid"
            };
            return fields;
        }
        
        /// <summary>
        /// Column list for the request query: the GetFields columns plus the four audit columns.
        /// SetValue's switch has no case for the audit columns, and createdon is the default sort
        /// of that query.
        /// </summary>
        private string[] GetAllFields()
        {
            string[] fields =
            {
                "businessobjectbased",
                "businessobjectid",
                "createdby",
                "createdon",
                "createprivilegeid",
                "deleteprivilegeid",
                "editprivilegeid",
                "inactive",
                "modifiedby",
                "modifiedon",
                "navigationitemid",
                DatabasePrimaryKeyName,
                "originatingproductid",
                "privilegeid",
                "shareprivilegeid",
                "viewprivilegeid"
            };
            return fields;
        }
        
        /// <summary>
        /// Hands the table and key names to MetadataBase; OnDeserializing sets the same pair when
        /// the constructor is bypassed.
        /// </summary>
        public NavigationItemPrivilege() : base(DatabaseTableName, DatabasePrimaryKeyName) { }
        
        /// <summary>
        /// Like every property of this class, it stays null until SetValue gets a non-null value
        /// for its column, and while null its ShouldSerialize method returns false.
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public Guid? PrivilegeId { get; set; }

        [DataMember]
        public bool? BusinessObjectBased { get; set; }

        /// <summary>
        /// The five view, create, edit, delete and share values are int codes, not Guids. For that
        /// reason GetIdValue does not return them and GetDependencies does not list them.
        /// </summary>
        [DataMember]
        public int? ViewPrivilegeId { get; set; }

        [DataMember]
        public int? CreatePrivilegeId { get; set; }

        [DataMember]
        public int? EditPrivilegeId { get; set; }

        [DataMember]
        public int? DeletePrivilegeId { get; set; }

        [DataMember]
        public int? SharePrivilegeId { get; set; }

        /// <summary>
        /// Parent navigation item. The request query filters on it when only ParentId is given.
        /// </summary>
        [DataMember]
        public Guid? NavigationItemId { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        
        /// <summary>
        /// Each of the ten properties of this class has one of these ShouldSerializeX methods, so a
        /// serializer that honours the convention omits whichever are null.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId != null; 
        }
        
        public bool ShouldSerializePrivilegeId()
        {
            return PrivilegeId != null; 
        }
        
        public bool ShouldSerializeBusinessObjectBased()
        {
            return BusinessObjectBased != null; 
        }
        
        public bool ShouldSerializeViewPrivilegeId()
        {
            return ViewPrivilegeId != null; 
        }
        
        public bool ShouldSerializeCreatePrivilegeId()
        {
            return CreatePrivilegeId != null; 
        }
        
        public bool ShouldSerializeEditPrivilegeId()
        {
            return EditPrivilegeId != null; 
        }
        
        public bool ShouldSerializeDeletePrivilegeId()
        {
            return DeletePrivilegeId != null; 
        }
        
        public bool ShouldSerializeSharePrivilegeId()
        {
            return SharePrivilegeId != null; 
        }
        
        public bool ShouldSerializeNavigationItemId()
        {
            return NavigationItemId != null; 
        }
        
        public bool ShouldSerializeInactive()
        {
            return Inactive != null; 
        }
        
        /// <summary>
        /// A null value returns at once and leaves the current value in place. Names are lowercased
        /// before matching, and unknown names change nothing. The (bool?) and (int?) casts unbox,
        /// so a boxed short for viewprivilegeid, for example, throws InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
                return;

            switch (field.ToLower())
            {
                case "businessobjectid":
                    BusinessObjectId = ToGuid(value);
                    break;
                case "privilegeid":
                    PrivilegeId = ToGuid(value);
                    break;
                case "businessobjectbased":
                    BusinessObjectBased = (bool?) value;
                    break;
                case "viewprivilegeid":
                    ViewPrivilegeId = (int?) value;
                    break;
                case "createprivilegeid":
                    CreatePrivilegeId = (int?) value;
                    break;
                case "editprivilegeid":
                    EditPrivilegeId = (int?) value;
                    break;
                case "deleteprivilegeid":
                    DeletePrivilegeId = (int?) value;
                    break;
                case "shareprivilegeid":
                    SharePrivilegeId = (int?) value;
                    break;
                case "navigationitemid":
                    NavigationItemId = ToGuid(value);
                    break;
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "inactive":
                    Inactive = (bool?) value;
                    break;
                // Sets DataId and Id to the same key. .Value throws InvalidOperationException if
                // ToGuid yields null.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns only the four Guid reference columns: business object, privilege, navigation
        /// item and originating product. Every other name gives null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "businessobjectid":
                    return BusinessObjectId;
                case "privilegeid":
                    return PrivilegeId;
                case "navigationitemid":
                    return NavigationItemId;
                case "originatingproductid":
                    return OriginatingProductId;
            }
            return null;
        }

        /// <summary>
        /// Writes every column SetValue reads, nulls included, into a new
        /// NavigationItemPrivilegeRecord. The `as T` cast gives null when T cannot hold that record
        /// type.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var businessDataObject = new NavigationItemPrivilegeRecord();
            businessDataObject["businessobjectid"] = BusinessObjectId;
            businessDataObject["privilegeid"] = PrivilegeId;
            businessDataObject["businessobjectbased"] = BusinessObjectBased;
            businessDataObject["viewprivilegeid"] = ViewPrivilegeId;
            businessDataObject["createprivilegeid"] = CreatePrivilegeId;
            businessDataObject["editprivilegeid"] = EditPrivilegeId;
            businessDataObject["deleteprivilegeid"] = DeletePrivilegeId;
            businessDataObject["shareprivilegeid"] = SharePrivilegeId;
            businessDataObject["navigationitemid"] = NavigationItemId;
            businessDataObject["originatingproductid"] = OriginatingProductId;
            businessDataObject["inactive"] = Inactive;
            // The key is written only once DataId has been set, so a new object's record has no
            // primary key entry.
            if (this.DataId != Guid.Empty)
            {
                businessDataObject[DatabasePrimaryKeyName] = DataId;
            }
            return businessDataObject as T;
        }

        /// <summary>
        /// Selects the GetFields columns for the single row whose key equals id.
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
        /// With includeInactive false, only rows whose inactive column equals false are selected;
        /// RetrieveAll passes true and gets every row.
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
        /// Builds the list query in this order: optional display-name joins, a default order,
        /// optional paging, caller sort options replacing that order, a key tie-break, and an
        /// optional parent filter. request.SearchBy is not read here, so no text search is added.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // Only when IncludeFormattedData is true is a column_cwname display column added for
            // each reference, read through a left join whose alias is the DataField's second
            // argument. Left joins keep privileges whose references are null.
            if (request.IncludeFormattedData == true)
            {
                dataQuery.Fields.Add(new DataField("uniquename", "navigationitemnavigationitemid","navigationitemid_cwname"));
                dataQuery.Fields.Add(new DataField("name", "privilegeprivilegeid","privilegeid_cwname"));
                // The user fields sit under the same importMode test as their joins below, so each
                // field's table alias exists whenever the field does.
                if (!importMode)
                {
                    dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby","createdby_cwname"));
                }
                if (!importMode)
                {
                    dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby","modifiedby_cwname"));
                }
                dataQuery.Fields.Add(new DataField("name", "productoriginatingproductid","originatingproductid_cwname"));
                dataQuery.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid","businessobjectid_cwname"));
                // Joins navigationitem.navigationitemid to this table's navigationitemid under
                // alias navigationitemnavigationitemid, which the first display field reads; each
                // later join follows the same pattern.
                dataQuery.AddThisTableRelationship("navigationitem", "navigationitemid","navigationitemid", JoinOperator.LeftJoin, "navigationitemnavigationitemid",false);
                dataQuery.AddThisTableRelationship("privilege", "privilegeid","privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid",false);
                if (!importMode)
                {
                    dataQuery.AddThisTableRelationship("systemuser", "systemuserid","createdby", JoinOperator.LeftJoin, "systemusercreatedby",false);
                }
                if (!importMode)
                {
                    dataQuery.AddThisTableRelationship("systemuser", "systemuserid","modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby",false);
                }
                dataQuery.AddThisTableRelationship("product", "productid","originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid",false);
                dataQuery.AddThisTableRelationship("businessobject", "businessobjectid","businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid",false);
            }
            
            // Default order is createdon then the primary key. For example, sort options
            // [privilegeid] are cleared and replaced, giving privilegeid then
            // navigationitemprivilegeid.
            dataQuery.AddThisTableOrder("createdon");
            // PageNumber.Value and RecordsPerPage.Value throw InvalidOperationException if paging
            // is on and either is unset.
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
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                // The parent field name comes from the request and is checked as a database object
                // name before use as a column. A field name without ParentId adds no condition.
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                dataQuery.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                // With only a ParentId, privileges are filtered to that navigation item.
                dataQuery.AddThisTableCondition("NavigationItemId", ConditionOperatorType.Equal, request.ParentId.Value);
            }
            return dataQuery;
        }

        /// <summary>
        /// Runs the id query through the DbContext cache retrieval and returns its first
        /// NavigationItemPrivilege.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<NavigationItemPrivilege>(RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Loads every row, inactive included, because RetrieveMultipleQuery is called with true.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> items = new List<MetadataBase>();
            var query = RetrieveMultipleQuery(true);
            items.AddRange(platformManager.DbContext.RetrieveMultipleForCache<NavigationItemPrivilege>(query));
            return items;
        }

        /// <summary>
        /// DataContract deserialization skips the constructor, so the base table and key names are
        /// set here before members are read.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Lists the navigation item, privilege and business object references as components; the
        /// originating product is not added.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var dependencies = new List<Component>();
            AppendDependency(dependencies, this.NavigationItemId,
                ProductComponentType.NavigationItem);
            AppendDependency(dependencies, this.PrivilegeId,
                ProductComponentType.Privilege);
            AppendDependency(dependencies, this.BusinessObjectId,
                ProductComponentType.BusinessObject);
            return dependencies;
        }

        #region Profile Logic
        /// <summary>
        /// The Default Dataview of the Object
        /// </summary>
        public static PublishedDataView DataView
        {
            // Builds a new PublishedDataView on each read, with task privilege and business object
            // name columns followed by the standard columns. Only the first column passes true as
            // its fifth argument.
            get
            {
                PublishedDataView dataview = new PublishedDataView { DefaultView = true };

                dataview.AddColumn(NavigationItemPrivilegeProperties.PrivilegeIdName, "Task Privilege", 200, 1, true, DataType.Unknown);
                
                dataview.AddColumn(NavigationItemPrivilegeProperties.BusinessObjectIdName, "Business Object", 200, 2, false, DataType.Unknown);
                

                dataview.AddStandardColumns();
                return dataview;
            }
        }

        #endregion
        
    }
    
    
}
