/*
 * Maps one row of the environment table onto plain properties and back. Rows read through
 * RetrieveByIdQuery or RetrieveMultipleQuery arrive column by column in SetValue. SetValue matches
 * the lowercased column name and casts the value into the matching property. ToBusinessData goes
 * the other way, copying every property into a TenantRecord under the same column names.
 * GetIdValue exposes the Guid reference columns, and the caching members tell the ICacheData side
 * to index instances by name and by company. The table and key names given to the base constructor
 * are set again when the object is deserialized.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    /// <summary>
    /// Values are held in auto properties marked DataMember rather than in a base field store, as
    /// the user entities below do. SetValue, ToBusinessData and the property list therefore have to
    /// be kept in step by hand.
    /// </summary>
    [Serializable]
    [DataContract()]
    public class Tenant : CachedInstance, ICacheData
    {
        /// <summary>
        /// Tenants are stored in the environment table and keyed by environmentid. The key constant
        /// also serves as a case label in SetValue and as the key written by ToBusinessData.
        /// </summary>
        public const string DatabaseTableName = "environment";
        public const string DatabasePrimaryKeyName = "environmentid";

        /// <summary>
        /// Column list shared by both query builders, returned as a new array on each call. Some
        /// columns, such as databasetype, maxpoolsize or createdon, have no property; when such a
        /// column reaches SetValue it matches no case and is dropped.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                "adminemail",
                "adminpassword",
                "adminuser",
                "advancedssoclientid",
                "advancedssoclientsecret",
                "advancedssouniqueorgname",
                "awsloadbalancerid",
                "awsmysqlreadernode",
                "awsmysqlwriternode",
                "batchid",
                "buildnumber",
                "clonedfrom",
                "companyid",
                "connectiontimeout",
                "createdby",
                "createdon",
                "databasename",
                "databaseservername",
                "databasetype",
                "displayname",
                "environmentid",
                "environmenttypeid",
                "errormessage",
                "excludefromautoupdate",
                "firstapprovalfordeletion",
                "fullcacheloaddate",
                "hotfixnumber",
                "inactive",
                "installstep",
                "isadvancedssologinenabled",
                "isadvancedssomultiorgenabled",
                "isadvancedssousermanagementenabled",
                "isdnscreated",
                "lastupgradedate",
                "listnerrulearn",
                "majorversion",
                "maxpoolsize",
                "minorversion",
                "modifiedby",
                "modifiedon",
                "name",
                "pointofcontactemail",
                "pointofcontactname",
                "producttypeid",
                "productversion",
                "revisionnumber",
                "scheduleddate",
                "secondapprovalfordeletion",
                "sqlquerytimeout",
                "statusid",
                "tenanturl",
            };
        }

        /// <summary>
        /// Hands the table and key names to CachedInstance; deserialization does not run this
        /// constructor, which is why OnDeserializing sets them again.
        /// </summary>
        public Tenant() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [DataMember()]
        public string Name { get; set; }
        [DataMember()]
        public string DisplayName { get; set; }
        [DataMember()]
        public string DatabaseName { get; set; }
        [DataMember()]
        public Guid? CompanyId { get; set; }
        [DataMember()]
        public string ProductVersion { get; set; }
        [DataMember()]
        public Int32? MajorVersion { get; set; }
        [DataMember()]
        public Int32? MinorVersion { get; set; }
        [DataMember()]
        public Int32? RevisionNumber { get; set; }
        [DataMember()]
        public Int32? HotfixNumber { get; set; }
        [DataMember()]
        public Int32? BuildNumber { get; set; }
        [DataMember()]
        public DateTime? LastUpgradeDate { get; set; }
        [DataMember()]
        public Int32? EnvironmentTypeId { get; set; }
        [DataMember()]
        public Boolean? Inactive { get; set; }
        [DataMember()]
        public Int32? ProductTypeId { get; set; }
        [DataMember()]
        public string TenantUrl { get; set; }
        [DataMember()]
        public string AdminUser { get; set; }
        [DataMember()]
        public string AdminPassword { get; set; }
        [DataMember()]
        public string AdminEmail { get; set; }
        [DataMember()]
        public Int32? StatusId { get; set; }
        [DataMember()]
        public string ErrorMessage { get; set; }
        [DataMember()]
        public string InstallStep { get; set; }
        [DataMember()]
        public DateTime? ScheduledDate { get; set; }
        [DataMember()]
        public string ListnerRuleArn { get; set; }
        [DataMember()]
        public Boolean? IsDNSCreated { get; set; }
        [DataMember()]
        public Guid? AwsLoadBalancerId { get; set; }
        [DataMember()]
        public Guid? BatchId { get; set; }
        [DataMember()]
        public Boolean? ExcludeFromAutoUpdate { get; set; }
        [DataMember()]
        public string PointOfContactName { get; set; }
        [DataMember()]
        public string PointOfContactEmail { get; set; }
        [DataMember()]
        public string AdvancedSSOUniqueOrgName { get; set; }
        [DataMember()]
        public string AdvancedSSOClientId { get; set; }
        [DataMember()]
        public string AdvancedSSOClientSecret { get; set; }
        [DataMember()]
        public Boolean? IsAdvancedSSOLoginEnabled { get; set; }
        [DataMember()]
        public Boolean? IsAdvancedSSOUserManagementEnabled { get; set; }
        [DataMember()]
        public Boolean? IsAdvancedSSOMultiOrgEnabled { get; set; }
        [DataMember()]
        public string ClonedFrom { get; set; }
        [DataMember()]
        public string FirstApprovalForDeletion { get; set; }
        [DataMember()]
        public string SecondApprovalForDeletion { get; set; }


        /// <summary>
        /// Follows the ShouldSerializeX naming pattern used by XmlSerializer, so a nullable
        /// property with no value is left out of the output instead of being written empty. String
        /// properties have no such method and are always written.
        /// </summary>
        public bool ShouldSerializeCompanyId() { return CompanyId.HasValue; }
        public bool ShouldSerializeMajorVersion() { return MajorVersion.HasValue; }
        public bool ShouldSerializeMinorVersion() { return MinorVersion.HasValue; }
        public bool ShouldSerializeRevisionNumber() { return RevisionNumber.HasValue; }
        public bool ShouldSerializeHotfixNumber() { return HotfixNumber.HasValue; }
        public bool ShouldSerializeBuildNumber() { return BuildNumber.HasValue; }
        public bool ShouldSerializeLastUpgradeDate() { return LastUpgradeDate.HasValue; }
        public bool ShouldSerializeEnvironmentTypeId() { return EnvironmentTypeId.HasValue; }
        public bool ShouldSerializeInactive() { return Inactive.HasValue; }
        public bool ShouldSerializeProductTypeId() { return ProductTypeId.HasValue; }
        public bool ShouldSerializeStatusId() { return StatusId.HasValue; }
        public bool ShouldSerializeScheduledDate() { return ScheduledDate.HasValue; }
        public bool ShouldSerializeIsDNSCreated() { return IsDNSCreated.HasValue; }
        public bool ShouldSerializeAwsLoadBalancerId() { return AwsLoadBalancerId.HasValue; }
        public bool ShouldSerializeBatchId() { return BatchId.HasValue; }
        public bool ShouldSerializeExcludeFromAutoUpdate() { return ExcludeFromAutoUpdate.HasValue; }
        public bool ShouldSerializeIsAdvancedSSOLoginEnabled() { return IsAdvancedSSOLoginEnabled.HasValue; }
        public bool ShouldSerializeIsAdvancedSSOUserManagementEnabled() { return IsAdvancedSSOUserManagementEnabled.HasValue; }
        public bool ShouldSerializeIsAdvancedSSOMultiOrgEnabled() { return IsAdvancedSSOMultiOrgEnabled.HasValue; }



        #region Internal Implementation

        /// <summary>
        /// Fills one property from one database column. A null value returns at once, so a null
        /// column leaves the property at whatever it held before, which is null on a new instance.
        /// The casts unbox, so the value must already have the exact type: SetValue("MajorVersion",
        /// 5) lowercases to majorversion and stores 5, while a boxed long for the same column would
        /// throw InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            // Lowercasing makes the match case-insensitive, so field must not be null; a name with
            // no case falls through the switch and is ignored.
            switch (field.ToLower())
            {
                case "name":
                    this.Name = (string)value;
                    break;
                case "displayname":
                    this.DisplayName = (string)value;
                    break;
                case "databasename":
                    this.DatabaseName = (string)value;
                    break;
                // Guid columns go through ToGuid instead of a cast, as do awsloadbalancerid,
                // batchid and the primary key below.
                case "companyid":
                    this.CompanyId = ToGuid(value);
                    break;
                case "productversion":
                    this.ProductVersion = (string)value;
                    break;
                case "majorversion":
                    this.MajorVersion = (Int32?)value;
                    break;
                case "minorversion":
                    this.MinorVersion = (Int32?)value;
                    break;
                case "revisionnumber":
                    this.RevisionNumber = (Int32?)value;
                    break;
                case "hotfixnumber":
                    this.HotfixNumber = (Int32?)value;
                    break;
                case "buildnumber":
                    this.BuildNumber = (Int32?)value;
                    break;
                case "lastupgradedate":
                    this.LastUpgradeDate = (DateTime?)value;
                    break;
                case "environmenttypeid":
                    this.EnvironmentTypeId = (Int32?)value;
                    break;
                case "inactive":
                    this.Inactive = (Boolean?)value;
                    break;
                case "producttypeid":
                    this.ProductTypeId = (Int32?)value;
                    break;
                case "tenanturl":
                    this.TenantUrl = (string)value;
                    break;
                case "adminuser":
                    this.AdminUser = (string)value;
                    break;
                case "adminpassword":
                    this.AdminPassword = (string)value;
                    break;
                case "adminemail":
                    this.AdminEmail = (string)value;
                    break;
                case "statusid":
                    this.StatusId = (Int32?)value;
                    break;
                case "errormessage":
                    this.ErrorMessage = (string)value;
                    break;
                case "installstep":
                    this.InstallStep = (string)value;
                    break;
                case "scheduleddate":
                    this.ScheduledDate = (DateTime?)value;
                    break;
                case "listnerrulearn":
                    this.ListnerRuleArn = (string)value;
                    break;
                case "isdnscreated":
                    this.IsDNSCreated = (Boolean?)value;
                    break;
                case "awsloadbalancerid":
                    this.AwsLoadBalancerId = ToGuid(value);
                    break;
                case "batchid":
                    this.BatchId = ToGuid(value);
                    break;
                case "excludefromautoupdate":
                    this.ExcludeFromAutoUpdate = (Boolean?)value;
                    break;
                case "pointofcontactname":
                    this.PointOfContactName = (string)value;
                    break;
                case "pointofcontactemail":
                    this.PointOfContactEmail = (string)value;
                    break;
                case "advancedssouniqueorgname":
                    this.AdvancedSSOUniqueOrgName = (string)value;
                    break;
                case "advancedssoclientid":
                    this.AdvancedSSOClientId = (string)value;
                    break;
                case "advancedssoclientsecret":
                    this.AdvancedSSOClientSecret = (string)value;
                    break;
                case "isadvancedssologinenabled":
                    this.IsAdvancedSSOLoginEnabled = (Boolean?)value;
                    break;
                case "isadvancedssousermanagementenabled":
                    this.IsAdvancedSSOUserManagementEnabled = (Boolean?)value;
                    break;
                case "isadvancedssomultiorgenabled":
                    this.IsAdvancedSSOMultiOrgEnabled = (Boolean?)value;
                    break;
                case "clonedfrom":
                    this.ClonedFrom = (string)value;
                    break;
                case "firstapprovalfordeletion":
                    this.FirstApprovalForDeletion = (string)value;
                    break;
                case "secondapprovalfordeletion":
                    this.SecondApprovalForDeletion = (string)value;
                    break;
                // The environmentid constant works as a case label here. The key is copied into
                // both DataId and Id, and the .Value call requires ToGuid to produce a value.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }

        }

        /// <summary>
        /// Returns the value of one of the three Guid reference columns (companyid,
        /// awsloadbalancerid or batchid), matched without regard to case. Any other name, including
        /// the primary key, yields null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "companyid":
                    return CompanyId;
                case "awsloadbalancerid":
                    return AwsLoadBalancerId;
                case "batchid":
                    return BatchId;
                default:
                    return default(Guid?);
            }
        }

        /// <summary>
        /// Builds a TenantRecord holding every property under its lowercase column name, the same
        /// names SetValue reads, so the two directions stay symmetrical. Null properties are
        /// written as null entries rather than skipped. The result is converted with as, so a T
        /// that TenantRecord cannot be converted to gives null instead of an exception.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var entity = new TenantRecord();
            entity["name"] = Name;
            entity["displayname"] = DisplayName;
            entity["databasename"] = DatabaseName;
            entity["companyid"] = CompanyId;
            entity["productversion"] = ProductVersion;
            entity["majorversion"] = MajorVersion;
            entity["minorversion"] = MinorVersion;
            entity["revisionnumber"] = RevisionNumber;
            entity["hotfixnumber"] = HotfixNumber;
            entity["buildnumber"] = BuildNumber;
            entity["lastupgradedate"] = LastUpgradeDate;
            entity["environmenttypeid"] = EnvironmentTypeId;
            entity["inactive"] = Inactive;
            entity["producttypeid"] = ProductTypeId;
            entity["tenanturl"] = TenantUrl;
            entity["adminuser"] = AdminUser;
            entity["adminpassword"] = AdminPassword;
            entity["adminemail"] = AdminEmail;
            entity["statusid"] = StatusId;
            entity["errormessage"] = ErrorMessage;
            entity["installstep"] = InstallStep;
            entity["scheduleddate"] = ScheduledDate;
            entity["listnerrulearn"] = ListnerRuleArn;
            entity["isdnscreated"] = IsDNSCreated;
            entity["awsloadbalancerid"] = AwsLoadBalancerId;
            entity["batchid"] = BatchId;
            entity["excludefromautoupdate"] = ExcludeFromAutoUpdate;
            entity["pointofcontactname"] = PointOfContactName;
            entity["pointofcontactemail"] = PointOfContactEmail;
            entity["advancedssouniqueorgname"] = AdvancedSSOUniqueOrgName;
            entity["advancedssoclientid"] = AdvancedSSOClientId;
            entity["advancedssoclientsecret"] = AdvancedSSOClientSecret;
            entity["isadvancedssologinenabled"] = IsAdvancedSSOLoginEnabled;
            entity["isadvancedssousermanagementenabled"] = IsAdvancedSSOUserManagementEnabled;
            entity["isadvancedssomultiorgenabled"] = IsAdvancedSSOMultiOrgEnabled;
            entity["clonedfrom"] = ClonedFrom;
            entity["firstapprovalfordeletion"] = FirstApprovalForDeletion;
            entity["secondapprovalfordeletion"] = SecondApprovalForDeletion;
            // The key is written only once the instance has one; a new tenant whose DataId is
            // still Guid.Empty produces a record with no environmentid entry.
            if (this.DataId != Guid.Empty) entity[DatabasePrimaryKeyName] = this.DataId;
            return entity as T;
        }

        /// <summary>
        /// Selects the GetFields columns under an AND filter holding a single equality condition on
        /// environmentid against the given id.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(System.Guid id)
        {
            var query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Inactive tenants are left out unless includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // Starts with an empty AND filter; when includeInactive is true nothing is added, so
            // the query carries no condition at all.
            var query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            if (!includeInactive)
                query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// DataContractSerializer creates the object without running its constructor, so the table
        /// and key names are restored here before members are read. Without this,
        /// BusinessObjectName and PrimaryKeyName would stay unset on a deserialized tenant.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }


        #endregion


        #region Caching 

        /// <summary>
        /// Group 1 is the owning company: CompanyId, or Guid.Empty when it is null. StoreByGroupId1
        /// turns this grouping on, and GroupId1Field names the matching column.
        /// </summary>
        public Guid CacheGroupId1
        {
            get { return CompanyId.GetValueOrDefault(); }
        }

        /// <summary>
        /// Tenants are also indexed by the value of the name column given by CacheNameField.
        /// </summary>
        public bool StoreByName
        {
            get { return true; }
        }

        public bool StoreByGroupId1
        {
            get { return true; }
        }

        /// <summary>
        /// The second grouping is switched off, so CacheGroupId2 and GroupId2Field carry no real
        /// value.
        /// </summary>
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
            get { return "companyid"; }
        }

        public string GroupId2Field
        {
            get { return ""; }
        }

        public string CacheNameField
        {
            get { return "name"; }
        }

        #endregion
    }
}
