/*
 * Represents one link row between a security profile and a privilege as cacheable metadata. Values
 * come in through SetValue and go out as a SecurityProfilePrivilegeRecord through ToBusinessData.
 * The two referenced ids are offered both to reference lookups via GetIdValue and to dependency
 * lists via GetDependencies. The query builders follow those of SecurityProfile: the short column
 * list serves cache loads and the long list serves request-driven retrieval.
 * SecurityProfilePrivilegeProperties gathers the column names, display-name aliases and length
 * limits as constants.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class SecurityProfilePrivilege : MetadataBase
    {
        public const string DatabaseTableName = "securityprofileprivilege";
        public const string DatabasePrimaryKeyName = "securityprofileprivilegeid";

        /// <summary>
        /// Short column list; every name in it has a case in SetValue.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] { DatabasePrimaryKeyName, 
            "inactive", 
            "originatingproductid", 
            "privilegeid", 
            "securityprofileid" };
        }
        /// <summary>
        /// Long list adding audit, import sequence and legacyid columns, which SetValue ignores.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] { 
            "createdby", 
            "createdon", 
            "importcreatesequence", 
            "importupdatesequence", 
            "inactive", 
            "legacyid", 
            "modifiedby", 
            "modifiedon", 
            "originatingproductid", 
            "privilegeid", 
            "securityprofileid",DatabasePrimaryKeyName };
        }

        public SecurityProfilePrivilege() : base("securityprofileprivilege", "securityprofileprivilegeid") { }

        /// <summary>
        /// Nullable reference ids stay null until loaded, and their ShouldSerialize methods then
        /// leave them out of Json.NET and XmlSerializer output.
        /// </summary>
        [DataMember]
        public Nullable<Guid> SecurityProfileId { get; set; }

        [DataMember]
        public Nullable<Guid> PrivilegeId { get; set; }
        [DataMember]
        public Nullable<bool> Inactive { get; set; }

        public bool ShouldSerializeSecurityProfileId()
        {
            return SecurityProfileId!= null;
        }
        public bool ShouldSerializePrivilegeId()
        {
            return PrivilegeId!= null;
        }
        public bool ShouldSerializeInactive()
        {
            return Inactive!= null;
        }
    /// <summary>
    /// Lower-cases the column name, then copies the value onto the matching property. Null values
    /// return early and leave the property untouched; unknown columns fall through the switch.
    /// </summary>
    internal override void SetValue(string field, object value)
        {
            if(value == null) return;
            switch(field.ToLower())
            {
                case "securityprofileid":
                    this.SecurityProfileId = ToGuid(value);
                    break;
                case "privilegeid":
                    this.PrivilegeId = ToGuid(value);
                    break;
                case "originatingproductid":
                    this.OriginatingProductId = ToGuid(value);
                    break;
                // Unboxing needs a boxed bool; any other runtime type throws InvalidCastException.
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                // The primary key sets DataId and Id to the same Guid.
                case "securityprofileprivilegeid":
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

    /// <summary>
    /// Returns the Guid for each of the three reference columns. The row's own key and any other
    /// name give null.
    /// </summary>
    internal override Guid? GetIdValue(string fieldName)
        {
            switch(fieldName.ToLower())
            {
                case "securityprofileid":
                    return SecurityProfileId;
                case "privilegeid":
                    return PrivilegeId;
                case "originatingproductid":
                    return OriginatingProductId;
            }

            return null;
        }
        /// <summary>
        /// Fills the record with every mapped column, null or not, and adds the key only when
        /// DataId is non-empty. The final `as` cast yields null if T does not fit the record type.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            SecurityProfilePrivilegeRecord entity = new SecurityProfilePrivilegeRecord();
            entity["securityprofileid"] = SecurityProfileId;
            entity["privilegeid"] = PrivilegeId;
            entity["originatingproductid"] = OriginatingProductId;
            entity["inactive"] = Inactive;
            if(this.DataId != Guid.Empty)
                entity[DatabasePrimaryKeyName] = this.DataId;
            return entity as T;
        }
        /// <summary>
        /// Single-row lookup by primary key over the short column list.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var dataQuery = new DataQuery(DatabaseTableName,GetFields());
            dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dataQuery;
        }
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            
            var dataQuery = new DataQuery(DatabaseTableName,GetFields());
            dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);
            // Excluding inactive rows keeps only those whose inactive column equals false.
            if(!includeInactive)
                dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return dataQuery;
        }
    /// <summary>
    /// Unlike SecurityProfile, this applies no default order and no search text: only paging,
    /// request sort options and the trailing key order. With IncludeFormattedData, the privilege,
    /// profile and product names are left-joined as *_cwname columns, and outside import mode the
    /// creator and modifier names are joined too.
    /// </summary>
    internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var dataQuery = new DataQuery(DatabaseTableName, GetAllFields());
            dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);
            if (request.IncludeFormattedData == true)
            {
                dataQuery.Fields.Add(new DataField("name", "privilegeprivilegeid", "privilegeid_cwname"));
                if(!importMode)
                    dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                dataQuery.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
                if(!importMode)
                    dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                dataQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                dataQuery.AddThisTableRelationship("privilege", "privilegeid", "privilegeid", JoinOperator.LeftJoin, "privilegeprivilegeid");
                if(!importMode)
                    dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                dataQuery.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid");
                if(!importMode)
                    dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                dataQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
            }
            // Page number and size are copied only when the request sets UsePaging.
            if (request.UsePaging)
            {
                dataQuery.PageNumber = (int)request.PageNumber;
                dataQuery.RecordsPerPage = (int)request.RecordsPerPage;
            }
            if(request.SortOptions != null && request.SortOptions.Count>0)
            {
                // Request sort options replace any earlier orders.
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }
            // The key goes last so rows keep a fixed order. With no request sort it is the only
            // order: securityprofileprivilegeid ascending.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);

            return dataQuery;
        }
        internal override MetadataBase RetrieveById(Guid id, TorroVo.Sdk.Interface.IPlatformManager platformManager)
        {
            // Loads one link through the cache path with the short-column query.
            return platformManager.DbContext.RetrieveFirstForCache<SecurityProfilePrivilege>(RetrieveByIdQuery(id));
        }
        internal override List<MetadataBase> RetrieveAll(TorroVo.Sdk.Interface.IPlatformManager platformManager)
        {
            List<MetadataBase> list = new List<MetadataBase>();
            // Passes true so inactive links reach the cache as well.
            list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<SecurityProfilePrivilege>(RetrieveMultipleQuery(true)));
            return list;
        }
        /// <summary>
        /// Lists the privilege and then the security profile this link points to, each under its
        /// own component type.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            List<Component> list = new List<Component>();
            AppendDependency(list, PrivilegeId, ProductComponentType.Privilege);
            AppendDependency(list, SecurityProfileId, ProductComponentType.SecurityProfile);
            return list;
        }
        /// <summary>
        /// Data-contract deserialization skips the constructor, so the names it would pass to the
        /// base are set here.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

    }
    /// <summary>
    /// Column names and *_cwname display aliases for this table as shared constants. The alias
    /// values match those the formatted-data queries add.
    /// </summary>
    public static class SecurityProfilePrivilegeProperties
    {
        public static readonly string DatabaseTableName = "securityprofileprivilege";
        public static readonly string DatabasePrimaryKeyName = "securityprofileprivilegeid";
        public static readonly string SecurityProfileId = "securityprofileid";
        public static readonly string PrivilegeId = "privilegeid";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string PrivilegeIdName = "privilegeid_cwname";
        public static readonly string SecurityProfileIdName = "securityprofileid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        /// <summary>
        /// Length limits for legacyid and the display-name aliases; nothing in this file checks
        /// them.
        /// </summary>
        public static readonly int LegacyId_MaxLength = 100;
        public static readonly int PrivilegeIdName_MaxLength = 200;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
        public static readonly int SecurityProfileIdName_MaxLength = 200;

    }
}
