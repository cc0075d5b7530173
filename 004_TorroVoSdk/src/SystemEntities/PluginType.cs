/*
 * Describes a registered plugin type as a cacheable metadata object with plain properties, loaded
 * from the plugintype table through SetValue and turned back into a PluginTypeRecord through
 * ToBusinessData. Its query builders cover a single id, the full list for the cache, and a paged,
 * searchable list. The paged list can join the assembly, product, business module and users,
 * filter by a parent id, and skip the user joins in import mode. Cache settings file each instance
 * under its name column. The workflow plugin description is parsed lazily from the
 * PluginParameters text and kept for later reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Workflow;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class PluginType : MetadataBase, ICacheData
    {
        /// <summary>
        /// Workflow Plugin Information
        /// </summary>
        WorkflowPluginInfo _workflowPluginInfo;

        #region Database constraint
        public const string DatabaseTableName = "plugintype";
        public const string DatabasePrimaryKeyName = "plugintypeid";

        /// <summary>
        /// Lean column set used for by-id, cache and list loading; it leaves out only the audit
        /// columns.
        /// </summary>
        string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName,
                "businessmoduleid",
                "displayname",
                "inactive",
                "interfacetype",
                "name",
                "originatingproductid",
                "pluginassemblyid",
                "pluginassemblyname",
                "plugingroup",
                "pluginparameters",
            };
        }

        /// <summary>
        /// Full column set, adding the created and modified audit columns, used by the paged
        /// request query.
        /// </summary>
        string[] GetAllFields()
        {
            return new string[] {
                "businessmoduleid",
                "createdby",
                "createdon",
                "displayname",
                "inactive",
                "interfacetype",
                "modifiedby",
                "modifiedon",
                "name",
                "originatingproductid",
                "pluginassemblyid",
                "pluginassemblyname",
                "plugingroup",
                "pluginparameters",
                DatabasePrimaryKeyName
            };
        }
        #endregion

        #region Constructors
        public PluginType(): base(DatabaseTableName, DatabasePrimaryKeyName)
		{

        }
        #endregion

        #region Properties
        [DataMember]
        public Guid? PluginAssemblyId { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int? InterfaceType { get; set; }

        [DataMember]
        public string PluginGroup { get; set; }

        [DataMember]
        public string PluginParameters { get; set; }

        [DataMember]
        public Guid? BusinessModuleId { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public string PluginAssemblyName { get; set; }

        #endregion

        #region ShouldSerialize methods

        public bool ShouldSerializePluginAssemblyId()
        {
            return PluginAssemblyId != null;
        }

        public bool ShouldSerializeInterfaceType()
        {
            return InterfaceType != null;
        }

        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId != null;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive != null;
        }

        #endregion

        #region Value assingment method

        /// <summary>
        /// Set value into object property [readonly]
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if(value == null)
            {
                return;
            }
            switch (field.ToLower())
            {
                case "pluginassemblyid":
                    PluginAssemblyId = ToGuid(value);
                    break;
                case "displayname":
                    DisplayName = (string)value;
                    break;
                case "name":
                    Name = (string)value;
                    break;
                case "interfacetype":
                    InterfaceType = (int?)value;
                    break;
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "plugingroup":
                    PluginGroup = (string)value;
                    break;
                case "pluginparameters":
                    PluginParameters = (string)value;
                    break;
                case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "pluginassemblyname":
                    PluginAssemblyName = (string)value;
                    break;
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }



        /// <summary>
        /// Get ID value based on name of field
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "pluginassemblyid":
                    return PluginAssemblyId;
                case "originatingproductid":
                    return OriginatingProductId;
                case "businessmoduleid":
                    return BusinessModuleId;
                default:
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// Copies every property into a new PluginTypeRecord by column name. The primary key is
        /// copied only when DataId is not empty, so an object that was never given an id yields a
        /// record without a key. The result is cast with as, so a T not compatible with
        /// PluginTypeRecord returns null.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var data = new PluginTypeRecord();
            data["pluginassemblyid"] = PluginAssemblyId;
            data["displayname"] = DisplayName;
            data["name"] = Name;
            data["interfacetype"] = InterfaceType;
            data["originatingproductid"] = OriginatingProductId;
            data["plugingroup"] = PluginGroup;
            data["pluginparameters"] = PluginParameters;
            data["businessmoduleid"] = BusinessModuleId;
            data["inactive"] = Inactive;
            data["pluginassemblyname"] = PluginAssemblyName;
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            return data as T;
        }

        #region Methods

        /// <summary>
        /// Retrieve By Id Query
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Retrieve Multiple Query
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (includeInactive != true)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        /// <summary>
        /// Retrieve Mutliple Query
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            //query
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("displayname", "pluginassemblypluginassemblyid", "pluginassemblyid_cwname"));
                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }
                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.AddThisTableRelationship("pluginassembly", "pluginassemblyid", "pluginassemblyid", JoinOperator.LeftJoin, "pluginassemblypluginassemblyid");
                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                }
                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                }
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                // The interface type label comes from optionsetvalue. The join is restricted to
                // one fixed optionsetid and matches numericcode to this table's interfacetype, and
                // the text column is returned as interfacetype_cwname.
                query.Fields.Add(new DataField("text", "optionsetvalueinterfacetype", "interfacetype_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueinterfacetype", "optionsetid", JoinOperator.LeftJoin, new Guid("694be322-f446-e311-af0e-1803731f3ee3")).AddFieldJoin("numericcode", "plugintype", "interfacetype");
            }
            //sorting
            query.AddThisTableOrder("displayname", SortOrder.Ascending);
            // Paging reads PageNumber.Value and RecordsPerPage.Value, so both must be set whenever
            // UsePaging is true.
            if (request.UsePaging == true)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            // Request sort options replace the displayname order. The primary key is then appended
            // as a final tie-breaker either way.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
            //search text
            if (request.SearchBy.IsNotEmpty())
            {
                var orFilter = query.Filter.AddFilter(LogicalOperator.Or);
                orFilter.AddCondition(query.TableAlias, "DisplayName", ConditionOperatorType.TextEqual, request.SearchBy);
                orFilter.AddCondition(query.TableAlias, "Name", ConditionOperatorType.TextEqual, request.SearchBy);
            }

            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                query.AddThisTableCondition("PluginAssemblyId", ConditionOperatorType.Equal, request.ParentId.Value);
            }
            return query;
        }

        /// <summary>
        /// Retrieve plugin type by id
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            var query = RetrieveByIdQuery(id);
            return platformManager.DbContext.RetrieveFirstForCache<PluginType>(query);
        }

        /// <summary>
        /// Retrieve all plugin type
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {            
            //query
            var query = RetrieveMultipleQuery(true);

            var list = new List<MetadataBase>();
            list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<PluginType>(query));
            return list;           
        }

        /// <summary>
        /// The plugin assembly is this type's only declared dependency. It is added through
        /// AppendDependency, which receives the nullable PluginAssemblyId as it stands.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var components = new List<Component>();
            AppendDependency(components, this.PluginAssemblyId, ProductComponentType.PluginAssembly);
            return components;
        }
        #endregion

        #region Deserialization

        /// <summary>
        /// Constructors are not run by data-contract deserialization, so the base table and key
        /// names are restored here.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion

        #region Cache Properties
        /// <summary>
        /// Whether object should use the instance name cache bucket
        /// </summary>
        public bool StoreByName
        {
            get { return true; }
        }

        /// <summary>
        /// Whether object should use the instance group1 cache bucket
        /// </summary>
        public bool StoreByGroupId1
        {
            get { return false; }
        }

        /// <summary>
        /// Whether object should use the insatnce group2 cache bucket
        /// </summary>
        public bool StoreByGroupId2
        {
            get { return false; }
        }

        /// <summary>
        /// Group Id1 for the object instance
        /// </summary>
        public Guid CacheGroupId1
        {
            get { return Guid.Empty; }
        }

        /// <summary>
        /// Group Id2 for the object instance
        /// </summary>
        public Guid CacheGroupId2
        {
            get { return Guid.Empty; }
        }

        /// <summary>
        /// Group1 Field to use for the object instance
        /// </summary>
        public string GroupId1Field
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Group2 Field to use for the object instance
        /// </summary>
        public string GroupId2Field
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Cache Name (used by StoreByName) Field to use for the object instance
        /// </summary>
        public string CacheNameField
        {
            get { return "name"; }
        }

        #endregion

        #region Workflow Plugin Reading

        /// <summary>
        /// Workflow Plugin Information
        /// </summary>
        public WorkflowPluginInfo WorkflowPluginInfo
        {
            get
            {
                if(_workflowPluginInfo == null)
                {
                    if (PluginParameters.IsNotEmpty())
                    {
                        _workflowPluginInfo = Serializer.Deserialize<WorkflowPluginInfo>(PluginParameters);
                        if (_workflowPluginInfo.Fields == null)
                        {
                            _workflowPluginInfo.Fields = new List<TorroVo.Sdk.Workflow.WorkflowPluginFieldInfo>();
                        }
                    }
                    if(_workflowPluginInfo == null)
                    {
                        _workflowPluginInfo = new WorkflowPluginInfo();
                    }
                }
                return _workflowPluginInfo;
            }
        }

        /// <summary>
        /// Get Workflow Parameter By Name
        /// </summary>        
        public WorkflowPluginFieldInfo? GetWorkflowParameter(string parameterName)
        {
            return WorkflowPluginInfo.Fields.FirstOrDefault(x => x.FieldName == parameterName);
        }
        #endregion

        /// <summary>
        /// Builds a new default grid view on every access. It uses the *_cwname aliases for Type
        /// and Module, so those columns are filled only when the query included formatted data.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var dataGrid = new PublishedDataView
                {
                    DefaultView = true
                };
                dataGrid.AddColumn(PluginTypeProperties.DisplayName, "Display Name", 400, 1);
                dataGrid.AddColumn(PluginTypeProperties.Name, "Name", 500, 2);
                dataGrid.AddColumn(PluginTypeProperties.InterfaceTypeName, "Type", 200, 2);
                dataGrid.AddColumn(PluginTypeProperties.PluginGroup, "Group (WF)", 150, 2);
                dataGrid.AddColumn(PluginTypeProperties.BusinessModuleIdName, "Module", 150, 2);
                dataGrid.AddStandardColumns();
                return dataGrid;
            }
        }
    }

    /// <summary>
    /// Column-name constants for plugintype. The *_cwname entries match the aliases the paged query
    /// gives to joined display names, and the MaxLength values give per-column size limits, for
    /// example 500 for name.
    /// </summary>
    public static class PluginTypeProperties
    {
        public static readonly string DatabaseTableName = "plugintype";
        public static readonly string DatabasePrimaryKeyName = "plugintypeid";
        public static readonly string PrimaryFieldName = "displayname";
        public static readonly string PluginAssemblyId = "pluginassemblyid";
        public static readonly string DisplayName = "displayname";
        public static readonly string Name = "name";
        public static readonly string InterfaceType = "interfacetype";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string PluginGroup = "plugingroup";
        public static readonly string PluginParameters = "pluginparameters";
        public static readonly string BusinessModuleId = "businessmoduleid";
        public static readonly string PluginAssemblyName = "pluginassemblyname";
        public static readonly string PluginAssemblyIdName = "pluginassemblyid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly string InterfaceTypeName = "interfacetype_cwname";
        public static readonly int DisplayName_MaxLength = 250;
        public static readonly int Name_MaxLength = 500;
        public static readonly int PluginGroup_MaxLength = 100;
        public static readonly int PluginAssemblyName_MaxLength = 256;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        public static readonly int PluginAssemblyIdName_MaxLength = 250;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
