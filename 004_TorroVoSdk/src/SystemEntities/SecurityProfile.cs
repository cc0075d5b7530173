/*
 * Maps rows of the securityprofile table to a cacheable metadata object and back. Column values
 * come in through SetValue, one call per column. They go out through ToBusinessData as a
 * SecurityProfileRecord keyed by the same lowercase column names. The query builders use two
 * column lists: the short one feeds the cache loads in RetrieveById and RetrieveAll, and the long
 * one, with audit and import columns, feeds the request-driven search. The constructor hands the
 * table and key names to the base, and OnDeserializing sets them again so a deserialized instance
 * carries the same names as a constructed one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using Newtonsoft.Json;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.ServiceRequest;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class SecurityProfile : MetadataBase
    {
        public const string DatabaseTableName = "securityprofile";
        public const string DatabasePrimaryKeyName = "securityprofileid";

        /// <summary>
        /// Short column list for cache loads. Each name here has a case in SetValue, so every
        /// column read lands on a property.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] { DatabasePrimaryKeyName, 
            "businessmoduleid", 
            "businessobjectprivilegesjson", 
            "businessobjectprivilegeversion", 
            "description", 
            "fieldprivilegesjson", 
            "inactive", 
            "issysadminprofile", 
            "name", 
            "originatingproductid", 
            "taskprivilegesjson" };
        }
        /// <summary>
        /// Adds the audit columns (createdby, createdon, modifiedby, modifiedon), the import
        /// sequence columns and legacyid. SetValue has no case for these, so on this class they are
        /// read but not kept.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] { 
            "businessmoduleid", 
            "businessobjectprivilegesjson", 
            "businessobjectprivilegeversion", 
            "createdby", 
            "createdon", 
            "description", 
            "fieldprivilegesjson", 
            "importcreatesequence", 
            "importupdatesequence", 
            "inactive", 
            "issysadminprofile", 
            "legacyid", 
            "modifiedby", 
            "modifiedon", 
            "name", 
            "originatingproductid",DatabasePrimaryKeyName, 
            "taskprivilegesjson" };
        }

        /// <summary>
        /// The literals equal DatabaseTableName and DatabasePrimaryKeyName.
        /// </summary>
        public SecurityProfile() : base("securityprofile", "securityprofileid") { }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so a flag that was never loaded stays null and
        /// ShouldSerializeIsSysAdminProfile leaves it out of output instead of writing false.
        /// </summary>
        [DataMember]
        public Nullable<bool> IsSysAdminProfile { get; set; }

        [DataMember]
        public Nullable<int> BusinessObjectPrivilegeVersion { get; set; }

        [DataMember]
        public Nullable<Guid> BusinessModuleId { get; set; }
        [DataMember]
        public Nullable<bool> Inactive { get; set; }

        /// <summary>
        /// The three privilege JSON strings carry no DataMember, so a data-contract serializer
        /// skips them. JsonProperty opts them into Json.NET output, and XmlIgnore keeps them out of
        /// XmlSerializer output.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string BusinessObjectPrivilegesJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string TaskPrivilegesJson { get; set; }

        [JsonProperty]
        [XmlIgnore]
        public string FieldPrivilegesJson { get; set; }

        /// <summary>
        /// Json.NET and XmlSerializer look up ShouldSerialize&lt;Property&gt; methods by name. Each
        /// one here drops its property from output while it is null.
        /// </summary>
        public bool ShouldSerializeIsSysAdminProfile()
        {
            return IsSysAdminProfile != null;
        }
        public bool ShouldSerializeBusinessObjectPrivilegeVersion()
        {
            return BusinessObjectPrivilegeVersion != null;
        }
        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId != null;
        }
        public bool ShouldSerializeInactive()
        {
            return Inactive != null;
        }
        /// <summary>
        /// Copies one column value onto the matching property. The name is lower-cased first, so
        /// "Name" and "name" both match, and names with no case, such as the audit columns, are
        /// ignored. A null value returns early and leaves the property at whatever it held before.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;
            switch (field.ToLower())
            {
                case "name":
                    Name = (string)value;
                    break;
                case "description":
                    Description = (string)value;
                    break;
                // Unboxing to bool? needs a boxed bool; any other runtime type throws
                // InvalidCastException, and the same holds for the int? cast below.
                case "issysadminprofile":
                    IsSysAdminProfile = (bool?)value;
                    break;
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "businessobjectprivilegeversion":
                    BusinessObjectPrivilegeVersion = (int?)value;
                    break;
                case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "businessobjectprivilegesjson":
                    BusinessObjectPrivilegesJson = (string)value;
                    break;
                case "taskprivilegesjson":
                    TaskPrivilegesJson = (string)value;
                    break;
                case "fieldprivilegesjson":
                    FieldPrivilegesJson = (string)value;
                    break;
                // The key goes into both DataId and Id so the two identities agree; ToBusinessData
                // reads DataId back.
                case "securityprofileid":
                    DataId = ToGuid(value).Value;
                    this.Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns the Guid in a reference column, for businessmoduleid and originatingproductid
        /// only. Any other name, including the primary key, yields null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "originatingproductid":
                    return OriginatingProductId;
                case "businessmoduleid":
                    return BusinessModuleId;
            }
            return null;
        }
        /// <summary>
        /// Writes every mapped column into a new record, nulls included. The final `as` cast yields
        /// null when T is neither SecurityProfileRecord nor a type it converts to by reference.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            SecurityProfileRecord entity = new SecurityProfileRecord();
            entity["name"] = Name;
            entity["description"] = Description;
            entity["issysadminprofile"] = IsSysAdminProfile;
            entity["originatingproductid"] = OriginatingProductId;
            entity["businessobjectprivilegeversion"] = BusinessObjectPrivilegeVersion;
            entity["businessmoduleid"] = BusinessModuleId;
            entity["inactive"] = Inactive;
            entity["businessobjectprivilegesjson"] = BusinessObjectPrivilegesJson;
            entity["taskprivilegesjson"] = TaskPrivilegesJson;
            entity["fieldprivilegesjson"] = FieldPrivilegesJson;
            // The key is written only once DataId holds a non-empty Guid.
            if (this.DataId != Guid.Empty)
                entity[DatabasePrimaryKeyName] = this.DataId;
            return entity as T;
        }
        /// <summary>
        /// Single-row query over the short column list, filtered on primary key equal to id.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetFields());
            dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dataQuery;
        }
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {

            var dataQuery = new DataQuery(DatabaseTableName, GetFields());
            dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);
            // With includeInactive false, only rows whose inactive column equals false are kept.
            if (!includeInactive)
                dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return dataQuery;
        }
        /// <summary>
        /// Builds the paged, sorted, searchable list query. With IncludeFormattedData, the business
        /// module and originating product names are left-joined in as *_cwname columns, so rows
        /// with no module or product still come back. Outside import mode, the creator and modifier
        /// full names are joined the same way.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetAllFields());
            dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);
            if (request.IncludeFormattedData == true)
            {
                dataQuery.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                dataQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                if (!importMode)
                    dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                if (!importMode)
                    dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                dataQuery.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                dataQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                if (!importMode)
                    dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                if (!importMode)
                    dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
            }
            // Default sort by name. It is dropped below if the request brings its own sort
            // options.
            dataQuery.AddThisTableOrder("name", SortOrder.Ascending);

            if (request.UsePaging)
            {
                dataQuery.PageNumber = (int)request.PageNumber;
                dataQuery.RecordsPerPage = (int)request.RecordsPerPage;
            }
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Request sort options replace every earlier order, including the name default.
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }
            // The key goes last as a tie-breaker, so equal sort values keep a fixed order across
            // pages. With no request sort the order is name asc, securityprofileid asc; a request
            // sort on description desc gives description desc, securityprofileid asc.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);
            // SearchBy adds a nested OR group holding one condition, Name contains the text. With
            // one member, the group narrows the outer AND filter by that condition alone.
            if (request.SearchBy.IsNotEmpty())
            {
                dataQuery.Filter.AddFilter(LogicalOperator.Or).
                    AddCondition(dataQuery.TableAlias, "Name", ConditionOperatorType.Contain, request.SearchBy);
            }
            return dataQuery;
        }
        /// <summary>
        /// Loads one profile through the database context's cache path, using the short-column
        /// query.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<SecurityProfile>(RetrieveByIdQuery(id));
        }
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> list = new List<MetadataBase>();
            // includeInactive is true here, so inactive profiles reach the cache as well.
            list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<SecurityProfile>(RetrieveMultipleQuery(true)));
            return list;
        }
        /// <summary>
        /// Data-contract deserialization does not run the constructor, so the names the constructor
        /// passes to the base are set here instead.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Each get builds a new view, so changes a caller makes to it do not reach later callers.
        /// Name is added first, then Description, then the standard columns.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                PublishedDataView publishedDataView = new PublishedDataView();
                publishedDataView.DefaultView = true;
                publishedDataView.AddColumn(SecurityProfileProperties.Name, "Name", 250, 1, true);
                publishedDataView.AddColumn(SecurityProfileProperties.Description, "Description", 250, 2, false);
                publishedDataView.AddStandardColumns();
                return publishedDataView;
            }
        }
    }
}
