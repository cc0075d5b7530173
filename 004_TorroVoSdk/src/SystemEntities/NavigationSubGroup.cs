/*
 * Maps one navigation sub-group metadata row to nullable typed properties and back. Raw column
 * values come in through SetValue, matched by lower-cased column name. ToBusinessData copies them
 * out into a NavigationSubGroupRecord keyed by the same names. The query builders produce
 * DataQuery objects for three cases: a lookup by id, a cache load, and a request-driven listing
 * with joins, search and paging. RetrieveById and RetrieveAll run those queries through the
 * platform's DbContext. GetIdValue and GetDependencies expose the Guid references to other
 * metadata, and DataView describes the default list columns.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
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
    [Serializable]
    [DataContract]
    public class NavigationSubGroup : MetadataBase
    {
        /// <summary>
        /// The table and key names go to the base constructor, build every query here, and are
        /// restored in OnDeserializing.
        /// </summary>
        public const string DatabaseTableName = "navigationsubgroup";
        public const string DatabasePrimaryKeyName = "navigationsubgroupid";       
        
        /// <summary>
        /// These are the columns read by the cache queries (RetrieveByIdQuery and
        /// RetrieveMultipleQuery(bool)). They leave out the createdby, createdon, modifiedby and
        /// modifiedon audit columns that GetAllFields adds.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {            
                DatabasePrimaryKeyName,
                "businessmoduleid",
                "canbecustomized",
                "displayorder",
                "imagename",
                "inactive",
                "labelid",
                "navigationgroupid",
                "orderbytext",
                "originatingproductid",
                "privilegeid",
                "systemcreated",
                "uniquename",
                "visible"            
            };
        }
        
        /// <summary>
        /// This is the column list for the request-driven listing query. It is GetFields plus the
        /// four audit columns, in alphabetical order.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                "businessmoduleid",
                "canbecustomized",
                "createdby",
                "createdon",
                "displayorder",
                "imagename",
                "inactive",
                "labelid",
                "modifiedby",
                "modifiedon",
                "navigationgroupid",
                DatabasePrimaryKeyName,
                "orderbytext",
                "originatingproductid",
                "privilegeid",
                "systemcreated",
                "uniquename",
                "visible"
            };
        }

        public NavigationSubGroup()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// The properties are nullable, and SetValue never assigns a null column value, so a
        /// property stays null when its column was null or absent.
        /// </summary>
        [DataMember]
        public Guid? NavigationGroupId
        {
            get;
            set;
        }

        [DataMember]
        public string UniqueName
        {
            get;
            set;
        }

        [DataMember]
        public Guid? LabelId
        {
            get;
            set;
        }

        [DataMember]
        public int? DisplayOrder
        {
            get;
            set;
        }

        [DataMember]
        public bool? Visible
        {
            get;
            set;
        }

        [DataMember]
        public string ImageName
        {
            get;
            set;
        }

        [DataMember]
        public bool? SystemCreated
        {
            get;
            set;
        }

        [DataMember]
        public bool? CanBeCustomized
        {
            get;
            set;
        }

        [DataMember]
        public Guid? BusinessModuleId
        {
            get;
            set;
        }

        [DataMember]
        public Guid? PrivilegeId
        {
            get;
            set;
        }

        [DataMember]
        public bool? OrderByText
        {
            get;
            set;
        }

        [DataMember]
        public bool? Inactive
        {
            get;
            set;
        }

        /// <summary>
        /// Serializers that honour the ShouldSerializeX naming pattern, such as Json.NET and
        /// XmlSerializer, leave out each property whose method returns false. Here that means every
        /// unset nullable value is left out. UniqueName and ImageName have no such method.
        /// </summary>
        public bool ShouldSerializeNavigationGroupId()
        {
            return NavigationGroupId.HasValue;
        }

        public bool ShouldSerializeLabelId()
        {
            return LabelId.HasValue;
        }

        public bool ShouldSerializeDisplayOrder()
        {
            return DisplayOrder.HasValue;
        }

        public bool ShouldSerializeVisible()
        {
            return Visible.HasValue;
        }

        public bool ShouldSerializeSystemCreated()
        {
            return SystemCreated.HasValue;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }

        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }

        public bool ShouldSerializePrivilegeId()
        {
            return PrivilegeId.HasValue;
        }

        public bool ShouldSerializeOrderByText()
        {
            return OrderByText.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        /// <summary>
        /// A null value returns at once, so a property never goes back to null and keeps any
        /// earlier value. The field name is lower-cased, so "DisplayOrder" and "displayorder" match
        /// the same case. Unboxing casts need the exact boxed type: displayorder must hold an int
        /// and the flags must hold bools, or an InvalidCastException is thrown.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }
            switch (field.ToLower())
            {
                case "navigationgroupid":
                    NavigationGroupId = ToGuid(value);
                    break;
                case "uniquename":
                    UniqueName = (string)value;
                    break;
                case "labelid":
                    LabelId = ToGuid(value);
                    break;
                case "displayorder":
                    DisplayOrder = (int?)value;
                    break;
                case "visible":
                    Visible = (bool?)value;
                    break;
                case "imagename":
                    ImageName = (string)value;
                    break;
                case "systemcreated":
                    SystemCreated = (bool?)value;
                    break;
                case "canbecustomized":
                    CanBeCustomized = (bool?)value;
                    break;
                // OriginatingProductId is inherited, yet it is filled from the same column switch
                // as the other fields.
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                    break;
                case "privilegeid":
                    PrivilegeId = ToGuid(value);
                    break;
                case "orderbytext":
                    OrderByText = (bool?)value;
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                // The key column fills both DataId and Id with the same Guid. Because .Value is
                // read from ToGuid's result, this column must yield a Guid.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
                // Columns not listed here, including the audit columns that GetAllFields requests,
                // are ignored by this method.
                default:
                    break;
            }
        }

        /// <summary>
        /// This returns the Guid reference stored under a column name, matched case-insensitively.
        /// The primary key, text, flag and unknown columns all return null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "navigationgroupid":
                    return this.NavigationGroupId;
                case "labelid":
                    return this.LabelId;
                case "originatingproductid":
                    return this.OriginatingProductId;
                case "businessmoduleid":
                    return this.BusinessModuleId;
                case "privilegeid":
                    return this.PrivilegeId;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The record is keyed by the same column names that SetValue reads. The key is added only
        /// when DataId is not Guid.Empty, so an entity that has never received a key yields a
        /// record without one. "as T" gives null when T is not compatible with
        /// NavigationSubGroupRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var result = new NavigationSubGroupRecord
            {
                ["navigationgroupid"] = NavigationGroupId,
                ["uniquename"] = UniqueName,
                ["labelid"] = LabelId,
                ["displayorder"] = DisplayOrder,
                ["visible"] = Visible,
                ["imagename"] = ImageName,
                ["systemcreated"] = SystemCreated,
                ["canbecustomized"] = CanBeCustomized,
                ["originatingproductid"] = OriginatingProductId,
                ["businessmoduleid"] = BusinessModuleId,
                ["privilegeid"] = PrivilegeId,
                ["orderbytext"] = OrderByText,
                ["inactive"] = Inactive
            };
            if (DataId != Guid.Empty)
            {
                result[DatabasePrimaryKeyName] = DataId;
            }
            return result as T;
        }

        /// <summary>
        /// The AND filter holds a single equality condition on the primary key.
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

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // When includeInactive is false, rows are filtered to inactive = false. RetrieveAll
            // passes true, so the cache also receives inactive sub-groups.
            if (includeInactive == false)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        /// <summary>
        /// This builds the listing query from request options: formatted-name joins, default and
        /// custom sorting, paging, a text search and a parent filter.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };


            // Each DataField names a joined table alias as its second argument, and the matching
            // relationship below creates that alias. For example, alias
            // "businessmodulebusinessmoduleid" joins businessmodule.businessmoduleid to this
            // table's businessmoduleid and returns its name as businessmoduleid_cwname. Left joins
            // keep rows whose reference is null. In import mode the two system-user joins for
            // createdby and modifiedby are skipped.
            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                query.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                query.Fields.Add(new DataField("uniquename", "navigationgroupnavigationgroupid", "navigationgroupid_cwname"));
                if (!importMode) query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                if (!importMode) query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid");
                query.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid");
                query.AddThisTableRelationship("navigationgroup", "navigationgroupid", "navigationgroupid", JoinOperator.LeftJoin, "navigationgroupnavigationgroupid");
                if (!importMode) query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                if (!importMode) query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
            }

            // Display order is the default sort. If the request supplies its own sort options,
            // Clear removes this default and they replace it.
            query.AddThisTableOrder("displayorder", SortOrder.Ascending);

            // UsePaging requires both PageNumber and RecordsPerPage to be set; otherwise reading
            // .Value throws InvalidOperationException.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The primary key is always appended as the last sort key, so rows with equal sort
            // values keep the same order from page to page.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            // The search adds a nested OR group holding one Contains condition on UniqueName.
            // Because that group sits inside the AND filter, it narrows the results.
            if (request.SearchBy.IsNotEmpty())
            {
                query.Filter.AddFilter(LogicalOperator.Or)
                    .AddCondition(query.TableAlias, "UniqueName", ConditionOperatorType.Contains, request.SearchBy);
            }

            // The parent column name comes from the request and becomes a column in the query, so
            // it is checked as a database object name first. A name given without a ParentId adds
            // no parent filter at all.
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                query.AddThisTableCondition("NavigationGroupId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }

        /// <summary>
        /// The single-row lookup reuses RetrieveByIdQuery, which reads only the GetFields columns.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<NavigationSubGroup>(RetrieveByIdQuery(id));
        }

        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var result = new List<MetadataBase>();
            result.AddRange(platformManager.DbContext.RetrieveMultipleForCache<NavigationSubGroup>(RetrieveMultipleQuery(true)));
            return result;
        }

        /// <summary>
        /// Only the label, privilege and navigation group references are reported. BusinessModuleId
        /// and OriginatingProductId are not reported.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var dependencies = new List<Component>();
            this.AppendDependency(dependencies, this.LabelId, ProductComponentType.LocalizedString);
            this.AppendDependency(dependencies, this.PrivilegeId, ProductComponentType.Privilege);
            this.AppendDependency(dependencies, this.NavigationGroupId, ProductComponentType.NavigationGroup);

            return dependencies;
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so the names the constructor passes to
        /// the base are set here, before member data is read.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Each read builds a new PublishedDataView. The Label column reads labelid_cwname, which
        /// is filled only when the listing query was built with IncludeFormattedData.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var result = new PublishedDataView()
                {
                    DefaultView = true
                };
                result.AddColumn(NavigationSubGroupProperties.UniqueName, "Name", 200, 1, true);
                result.AddColumn(NavigationSubGroupProperties.LabelIdName, "Label", 200, 2, false);
                result.AddColumn(NavigationSubGroupProperties.OrderByText, "Order By Text", 200, 2, false, DataType.Boolean);
                result.AddColumn(NavigationSubGroupProperties.DisplayOrder, "Order", 100, 4, false);
                result.AddColumn(NavigationSubGroupProperties.Visible, "Visible", 100, 5, false);
                // Standard columns are appended after the sub-group-specific ones.
                result.AddStandardColumns();

                return result;
            }
        }
    }
    
}
