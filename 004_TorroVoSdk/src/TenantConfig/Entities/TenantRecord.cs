/*
 * Maps one row of the environment table onto typed properties. Each property reads or writes a
 * value stored under its lowercase column name in the inherited BusinessData field store, so the
 * column strings used here must match the query field lists exactly. Companion properties report
 * whether each column changed, give its previous value, and give the joined display name for
 * reference and option-set columns. Query builders produce the fetch-by-id and list queries, with
 * or without joined display text. Validation hooks enforce required fields and the advanced SSO
 * rules before create and update. A deserialization callback restores the table and key names that
 * the constructor would normally set.
 */
#region Libraries

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Exceptions;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.SystemEntities;

#endregion

namespace TorroVo.Sdk.TenantConfig.Entities
{
    /// <summary>
    /// Every mapped property is marked IgnoreDataMember, so a DataContract payload carries only
    /// what the base class declares as data members. The typed properties here serve as in-process
    /// accessors and as members for XML serialization.
    /// </summary>
    [DataContract, Serializable]
    public class TenantRecord : BusinessData
    {
        #region Database Constants


        /// <summary>
        /// Table name passed to the base constructor and to every DataQuery built below, and
        /// reassigned during deserialization; renaming it changes all three together.
        /// </summary>
        public const string DatabaseTableName  = "environment";
        /// <summary>
        /// Primary key column. It is used for the by-id condition and as the final ascending sort
        /// key in list queries, which gives paged results a stable order.
        /// </summary>
        public const string DatabasePrimaryKeyName = "environmentid";

        #endregion

        #region Get Fields

        /// <summary>
        /// Get Data Fields.
        /// </summary>
        private string[] GetFields()
        {
            // Column list for the default select. It is the same set as GetAllFields minus the
            // four audit columns createdby, createdon, modifiedby and modifiedon, and it begins
            // with the key. A new property needs its column added to both lists, or its getter
            // returns whatever the base gives for an unloaded field.
            return new[] {
                "environmentid","adminemail","adminpassword","adminuser","advancedssoclientid","advancedssoclientsecret","advancedssouniqueorgname","awsloadbalancerid","batchid","buildnumber","clonedfrom","companyid","databasename","displayname","environmenttypeid","errormessage","excludefromautoupdate","firstapprovalfordeletion","hotfixnumber","inactive","installstep","isadvancedssologinenabled","isadvancedssomultiorgenabled","isadvancedssousermanagementenabled","isdnscreated","lastupgradedate","listnerrulearn","majorversion","minorversion","name","pointofcontactemail","pointofcontactname","producttypeid","productversion","revisionnumber","scheduleddate","secondapprovalfordeletion","statusid","tenanturl"};
        }
        /// <summary>
        /// Full column list including the audit columns, in alphabetical order. It is used when
        /// formatted data is requested by id and by every request-driven list query.
        /// </summary>
        private string[] GetAllFields()
        {
            return new[] {
                "adminemail","adminpassword","adminuser","advancedssoclientid","advancedssoclientsecret","advancedssouniqueorgname","awsloadbalancerid","batchid","buildnumber","clonedfrom","companyid","createdby","createdon","databasename","displayname","environmentid","environmenttypeid","errormessage","excludefromautoupdate","firstapprovalfordeletion","hotfixnumber","inactive","installstep","isadvancedssologinenabled","isadvancedssomultiorgenabled","isadvancedssousermanagementenabled","isdnscreated","lastupgradedate","listnerrulearn","majorversion","minorversion","modifiedby","modifiedon","name","pointofcontactemail","pointofcontactname","producttypeid","productversion","revisionnumber","scheduleddate","secondapprovalfordeletion","statusid","tenanturl"};
        }
        #endregion

        #region public properties

        #region Constructor

        /// <summary>
        /// Hands the table and key names to BusinessData so that field access and change tracking
        /// are bound to the environment table from construction onward.
        /// </summary>
        public TenantRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #endregion
        /// <summary>
        /// IgnoreDataMember keeps this typed view out of the DataContract payload. The value lives
        /// only in the base field store under "name".
        /// </summary>
        [IgnoreDataMember()]
        public string Name
        {
            // Reads through the base store by column key. A column that was never loaded or set
            // yields whatever GetFieldValue returns for a missing entry.
            get { return GetFieldValue<string>("name"); }
            // Writes through the inherited indexer under the same key that the getter, HasChanged
            // and GetPreviousFieldValue use, so all three stay consistent for this column.
            set { this["name"] = value; }
        }
        [IgnoreDataMember()]
        public string DisplayName
        {
            get { return GetFieldValue<string>("displayname"); }
            set { this["displayname"] = value; }
        }
        [IgnoreDataMember()]
        public string DatabaseName
        {
            get { return GetFieldValue<string>("databasename"); }
            set { this["databasename"] = value; }
        }
        [IgnoreDataMember()]
        public Guid? CompanyId
        {
            // Guid columns go through GetGuidValue rather than GetFieldValue<Guid?>, and the same
            // split is used for AwsLoadBalancerId and BatchId and for their old-value readers.
            get { return GetGuidValue("companyid"); }
            set { this["companyid"] = value; }
        }
        [IgnoreDataMember()]
        public string ProductVersion
        {
            get { return GetFieldValue<string>("productversion"); }
            set { this["productversion"] = value; }
        }
        [IgnoreDataMember()]
        public int? MajorVersion
        {
            // The four version parts and the build number are separate nullable int columns.
            // ProductVersion is a separate string column, and nothing in this class keeps the two
            // representations in step.
            get { return GetFieldValue<int?>("majorversion"); }
            set { this["majorversion"] = value; }
        }
        [IgnoreDataMember()]
        public int? MinorVersion
        {
            get { return GetFieldValue<int?>("minorversion"); }
            set { this["minorversion"] = value; }
        }
        [IgnoreDataMember()]
        public int? RevisionNumber
        {
            get { return GetFieldValue<int?>("revisionnumber"); }
            set { this["revisionnumber"] = value; }
        }
        [IgnoreDataMember()]
        public int? HotfixNumber
        {
            get { return GetFieldValue<int?>("hotfixnumber"); }
            set { this["hotfixnumber"] = value; }
        }
        [IgnoreDataMember()]
        public int? BuildNumber
        {
            get { return GetFieldValue<int?>("buildnumber"); }
            set { this["buildnumber"] = value; }
        }
        [IgnoreDataMember()]
        public DateTime? LastUpgradeDate
        {
            get { return GetFieldValue<DateTime?>("lastupgradedate"); }
            set { this["lastupgradedate"] = value; }
        }
        [IgnoreDataMember()]
        public int? EnvironmentTypeId
        {
            get { return GetFieldValue<int?>("environmenttypeid"); }
            set { this["environmenttypeid"] = value; }
        }
        /// <summary>
        /// Nullable bool: null means the column has no value, and it is distinct from false. The
        /// ShouldSerializeInactive method below relies on that difference.
        /// </summary>
        [IgnoreDataMember()]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        [IgnoreDataMember()]
        public int? ProductTypeId
        {
            get { return GetFieldValue<int?>("producttypeid"); }
            set { this["producttypeid"] = value; }
        }
        [IgnoreDataMember()]
        public string TenantUrl
        {
            get { return GetFieldValue<string>("tenanturl"); }
            set { this["tenanturl"] = value; }
        }
        [IgnoreDataMember()]
        public string AdminUser
        {
            get { return GetFieldValue<string>("adminuser"); }
            set { this["adminuser"] = value; }
        }
        [IgnoreDataMember()]
        public string AdminPassword
        {
            // Stored and returned as plain text from the field store. Validation only checks its
            // length against a limit of 450 characters.
            get { return GetFieldValue<string>("adminpassword"); }
            set { this["adminpassword"] = value; }
        }
        [IgnoreDataMember()]
        public string AdminEmail
        {
            get { return GetFieldValue<string>("adminemail"); }
            set { this["adminemail"] = value; }
        }
        [IgnoreDataMember()]
        public int? StatusId
        {
            get { return GetFieldValue<int?>("statusid"); }
            set { this["statusid"] = value; }
        }
        [IgnoreDataMember()]
        public string ErrorMessage
        {
            get { return GetFieldValue<string>("errormessage"); }
            set { this["errormessage"] = value; }
        }
        [IgnoreDataMember()]
        public string InstallStep
        {
            get { return GetFieldValue<string>("installstep"); }
            set { this["installstep"] = value; }
        }
        [IgnoreDataMember()]
        public DateTime? ScheduledDate
        {
            get { return GetFieldValue<DateTime?>("scheduleddate"); }
            set { this["scheduleddate"] = value; }
        }
        [IgnoreDataMember()]
        public string ListnerRuleArn
        {
            get { return GetFieldValue<string>("listnerrulearn"); }
            set { this["listnerrulearn"] = value; }
        }
        [IgnoreDataMember()]
        public bool? IsDNSCreated
        {
            get { return GetFieldValue<bool?>("isdnscreated"); }
            set { this["isdnscreated"] = value; }
        }
        [IgnoreDataMember()]
        public Guid? AwsLoadBalancerId
        {
            // Guid reference column. AwsLoadBalancerIdName further down holds the load balancer
            // name that the queries join in under the alias awsloadbalancerid_cwname.
            get { return GetGuidValue("awsloadbalancerid"); }
            set { this["awsloadbalancerid"] = value; }
        }
        [IgnoreDataMember()]
        public Guid? BatchId
        {
            get { return GetGuidValue("batchid"); }
            set { this["batchid"] = value; }
        }
        [IgnoreDataMember()]
        public bool? ExcludeFromAutoUpdate
        {
            get { return GetFieldValue<bool?>("excludefromautoupdate"); }
            set { this["excludefromautoupdate"] = value; }
        }
        [IgnoreDataMember()]
        public string PointOfContactName
        {
            get { return GetFieldValue<string>("pointofcontactname"); }
            set { this["pointofcontactname"] = value; }
        }
        [IgnoreDataMember()]
        public string PointOfContactEmail
        {
            get { return GetFieldValue<string>("pointofcontactemail"); }
            set { this["pointofcontactemail"] = value; }
        }
        [IgnoreDataMember()]
        public string AdvancedSSOUniqueOrgName
        {
            get { return GetFieldValue<string>("advancedssouniqueorgname"); }
            set { this["advancedssouniqueorgname"] = value; }
        }
        [IgnoreDataMember()]
        public string AdvancedSSOClientId
        {
            get { return GetFieldValue<string>("advancedssoclientid"); }
            set { this["advancedssoclientid"] = value; }
        }
        [IgnoreDataMember()]
        public string AdvancedSSOClientSecret
        {
            get { return GetFieldValue<string>("advancedssoclientsecret"); }
            set { this["advancedssoclientsecret"] = value; }
        }
        [IgnoreDataMember()]
        public bool? IsAdvancedSSOLoginEnabled
        {
            get { return GetFieldValue<bool?>("isadvancedssologinenabled"); }
            set { this["isadvancedssologinenabled"] = value; }
        }
        [IgnoreDataMember()]
        public bool? IsAdvancedSSOUserManagementEnabled
        {
            get { return GetFieldValue<bool?>("isadvancedssousermanagementenabled"); }
            set { this["isadvancedssousermanagementenabled"] = value; }
        }
        [IgnoreDataMember()]
        public bool? IsAdvancedSSOMultiOrgEnabled
        {
            get { return GetFieldValue<bool?>("isadvancedssomultiorgenabled"); }
            set { this["isadvancedssomultiorgenabled"] = value; }
        }
        [IgnoreDataMember()]
        public string ClonedFrom
        {
            get { return GetFieldValue<string>("clonedfrom"); }
            set { this["clonedfrom"] = value; }
        }
        [IgnoreDataMember()]
        public string FirstApprovalForDeletion
        {
            get { return GetFieldValue<string>("firstapprovalfordeletion"); }
            set { this["firstapprovalfordeletion"] = value; }
        }
        [IgnoreDataMember()]
        public string SecondApprovalForDeletion
        {
            get { return GetFieldValue<string>("secondapprovalfordeletion"); }
            set { this["secondapprovalfordeletion"] = value; }
        }
        #endregion

        #region XML Serialization

        /// <summary>
        /// XmlIgnore keeps the change flags out of XML output. They are computed from the base
        /// change tracking and are never stored.
        /// </summary>
        [XmlIgnore]
        public bool NameHasChanged
        {
            // True when the base reports that "name" differs from its previous value.
            // ValidateForUpdate calls HasChanged directly in the same way for displayname.
            get { return HasChanged("name"); }
        }
        [XmlIgnore]
        public bool DisplayNameHasChanged
        {
            get { return HasChanged("displayname"); }
        }
        [XmlIgnore]
        public bool DatabaseNameHasChanged
        {
            get { return HasChanged("databasename"); }
        }
        [XmlIgnore]
        public bool CompanyIdHasChanged
        {
            get { return HasChanged("companyid"); }
        }
        [XmlIgnore]
        public bool ProductVersionHasChanged
        {
            get { return HasChanged("productversion"); }
        }
        [XmlIgnore]
        public bool MajorVersionHasChanged
        {
            get { return HasChanged("majorversion"); }
        }
        [XmlIgnore]
        public bool MinorVersionHasChanged
        {
            get { return HasChanged("minorversion"); }
        }
        [XmlIgnore]
        public bool RevisionNumberHasChanged
        {
            get { return HasChanged("revisionnumber"); }
        }
        [XmlIgnore]
        public bool HotfixNumberHasChanged
        {
            get { return HasChanged("hotfixnumber"); }
        }
        [XmlIgnore]
        public bool BuildNumberHasChanged
        {
            get { return HasChanged("buildnumber"); }
        }
        [XmlIgnore]
        public bool LastUpgradeDateHasChanged
        {
            get { return HasChanged("lastupgradedate"); }
        }
        [XmlIgnore]
        public bool EnvironmentTypeIdHasChanged
        {
            get { return HasChanged("environmenttypeid"); }
        }
        [XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }
        [XmlIgnore]
        public bool ProductTypeIdHasChanged
        {
            get { return HasChanged("producttypeid"); }
        }
        [XmlIgnore]
        public bool TenantUrlHasChanged
        {
            get { return HasChanged("tenanturl"); }
        }
        [XmlIgnore]
        public bool AdminUserHasChanged
        {
            get { return HasChanged("adminuser"); }
        }
        [XmlIgnore]
        public bool AdminPasswordHasChanged
        {
            get { return HasChanged("adminpassword"); }
        }
        [XmlIgnore]
        public bool AdminEmailHasChanged
        {
            get { return HasChanged("adminemail"); }
        }
        [XmlIgnore]
        public bool StatusIdHasChanged
        {
            get { return HasChanged("statusid"); }
        }
        [XmlIgnore]
        public bool ErrorMessageHasChanged
        {
            get { return HasChanged("errormessage"); }
        }
        [XmlIgnore]
        public bool InstallStepHasChanged
        {
            get { return HasChanged("installstep"); }
        }
        [XmlIgnore]
        public bool ScheduledDateHasChanged
        {
            get { return HasChanged("scheduleddate"); }
        }
        [XmlIgnore]
        public bool ListnerRuleArnHasChanged
        {
            get { return HasChanged("listnerrulearn"); }
        }
        [XmlIgnore]
        public bool IsDNSCreatedHasChanged
        {
            get { return HasChanged("isdnscreated"); }
        }
        [XmlIgnore]
        public bool AwsLoadBalancerIdHasChanged
        {
            get { return HasChanged("awsloadbalancerid"); }
        }
        [XmlIgnore]
        public bool BatchIdHasChanged
        {
            get { return HasChanged("batchid"); }
        }
        [XmlIgnore]
        public bool ExcludeFromAutoUpdateHasChanged
        {
            get { return HasChanged("excludefromautoupdate"); }
        }
        [XmlIgnore]
        public bool PointOfContactNameHasChanged
        {
            get { return HasChanged("pointofcontactname"); }
        }
        [XmlIgnore]
        public bool PointOfContactEmailHasChanged
        {
            get { return HasChanged("pointofcontactemail"); }
        }
        [XmlIgnore]
        public bool AdvancedSSOUniqueOrgNameHasChanged
        {
            get { return HasChanged("advancedssouniqueorgname"); }
        }
        [XmlIgnore]
        public bool AdvancedSSOClientIdHasChanged
        {
            get { return HasChanged("advancedssoclientid"); }
        }
        [XmlIgnore]
        public bool AdvancedSSOClientSecretHasChanged
        {
            get { return HasChanged("advancedssoclientsecret"); }
        }
        [XmlIgnore]
        public bool IsAdvancedSSOLoginEnabledHasChanged
        {
            get { return HasChanged("isadvancedssologinenabled"); }
        }
        [XmlIgnore]
        public bool IsAdvancedSSOUserManagementEnabledHasChanged
        {
            get { return HasChanged("isadvancedssousermanagementenabled"); }
        }
        [XmlIgnore]
        public bool IsAdvancedSSOMultiOrgEnabledHasChanged
        {
            get { return HasChanged("isadvancedssomultiorgenabled"); }
        }
        [XmlIgnore]
        public bool ClonedFromHasChanged
        {
            get { return HasChanged("clonedfrom"); }
        }
        [XmlIgnore]
        public bool FirstApprovalForDeletionHasChanged
        {
            get { return HasChanged("firstapprovalfordeletion"); }
        }
        [XmlIgnore]
        public bool SecondApprovalForDeletionHasChanged
        {
            get { return HasChanged("secondapprovalfordeletion"); }
        }
        [XmlIgnore]
        public string NameOldValue
        {
            // Previous value of the column as kept by the base change tracking. Before any change
            // it returns whatever GetPreviousFieldValue yields for that state.
            get { return GetPreviousFieldValue<string>("name"); }
        }
        [XmlIgnore]
        public string DisplayNameOldValue
        {
            get { return GetPreviousFieldValue<string>("displayname"); }
        }
        [XmlIgnore]
        public string DatabaseNameOldValue
        {
            get { return GetPreviousFieldValue<string>("databasename"); }
        }
        [XmlIgnore]
        public Guid? CompanyIdOldValue
        {
            // Guid columns read their previous value through GetPreviousGuidValue, matching how
            // their current getters read through GetGuidValue.
            get { return GetPreviousGuidValue("companyid"); }
        }
        [XmlIgnore]
        public string ProductVersionOldValue
        {
            get { return GetPreviousFieldValue<string>("productversion"); }
        }
        [XmlIgnore]
        public int? MajorVersionOldValue
        {
            get { return GetPreviousFieldValue<int?>("majorversion"); }
        }
        [XmlIgnore]
        public int? MinorVersionOldValue
        {
            get { return GetPreviousFieldValue<int?>("minorversion"); }
        }
        [XmlIgnore]
        public int? RevisionNumberOldValue
        {
            get { return GetPreviousFieldValue<int?>("revisionnumber"); }
        }
        [XmlIgnore]
        public int? HotfixNumberOldValue
        {
            get { return GetPreviousFieldValue<int?>("hotfixnumber"); }
        }
        [XmlIgnore]
        public int? BuildNumberOldValue
        {
            get { return GetPreviousFieldValue<int?>("buildnumber"); }
        }
        [XmlIgnore]
        public DateTime? LastUpgradeDateOldValue
        {
            get { return GetPreviousFieldValue<DateTime?>("lastupgradedate"); }
        }
        [XmlIgnore]
        public int? EnvironmentTypeIdOldValue
        {
            get { return GetPreviousFieldValue<int?>("environmenttypeid"); }
        }
        [XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return GetPreviousFieldValue<bool?>("inactive"); }
        }
        [XmlIgnore]
        public int? ProductTypeIdOldValue
        {
            get { return GetPreviousFieldValue<int?>("producttypeid"); }
        }
        [XmlIgnore]
        public string TenantUrlOldValue
        {
            get { return GetPreviousFieldValue<string>("tenanturl"); }
        }
        [XmlIgnore]
        public string AdminUserOldValue
        {
            get { return GetPreviousFieldValue<string>("adminuser"); }
        }
        [XmlIgnore]
        public string AdminPasswordOldValue
        {
            get { return GetPreviousFieldValue<string>("adminpassword"); }
        }
        [XmlIgnore]
        public string AdminEmailOldValue
        {
            get { return GetPreviousFieldValue<string>("adminemail"); }
        }
        [XmlIgnore]
        public int? StatusIdOldValue
        {
            get { return GetPreviousFieldValue<int?>("statusid"); }
        }
        [XmlIgnore]
        public string ErrorMessageOldValue
        {
            get { return GetPreviousFieldValue<string>("errormessage"); }
        }
        [XmlIgnore]
        public string InstallStepOldValue
        {
            get { return GetPreviousFieldValue<string>("installstep"); }
        }
        [XmlIgnore]
        public DateTime? ScheduledDateOldValue
        {
            get { return GetPreviousFieldValue<DateTime?>("scheduleddate"); }
        }
        [XmlIgnore]
        public string ListnerRuleArnOldValue
        {
            get { return GetPreviousFieldValue<string>("listnerrulearn"); }
        }
        [XmlIgnore]
        public bool? IsDNSCreatedOldValue
        {
            get { return GetPreviousFieldValue<bool?>("isdnscreated"); }
        }
        [XmlIgnore]
        public Guid? AwsLoadBalancerIdOldValue
        {
            get { return GetPreviousGuidValue("awsloadbalancerid"); }
        }
        [XmlIgnore]
        public Guid? BatchIdOldValue
        {
            get { return GetPreviousGuidValue("batchid"); }
        }
        [XmlIgnore]
        public bool? ExcludeFromAutoUpdateOldValue
        {
            get { return GetPreviousFieldValue<bool?>("excludefromautoupdate"); }
        }
        [XmlIgnore]
        public string PointOfContactNameOldValue
        {
            get { return GetPreviousFieldValue<string>("pointofcontactname"); }
        }
        [XmlIgnore]
        public string PointOfContactEmailOldValue
        {
            get { return GetPreviousFieldValue<string>("pointofcontactemail"); }
        }
        [XmlIgnore]
        public string AdvancedSSOUniqueOrgNameOldValue
        {
            get { return GetPreviousFieldValue<string>("advancedssouniqueorgname"); }
        }
        [XmlIgnore]
        public string AdvancedSSOClientIdOldValue
        {
            get { return GetPreviousFieldValue<string>("advancedssoclientid"); }
        }
        [XmlIgnore]
        public string AdvancedSSOClientSecretOldValue
        {
            get { return GetPreviousFieldValue<string>("advancedssoclientsecret"); }
        }
        [XmlIgnore]
        public bool? IsAdvancedSSOLoginEnabledOldValue
        {
            get { return GetPreviousFieldValue<bool?>("isadvancedssologinenabled"); }
        }
        [XmlIgnore]
        public bool? IsAdvancedSSOUserManagementEnabledOldValue
        {
            get { return GetPreviousFieldValue<bool?>("isadvancedssousermanagementenabled"); }
        }
        [XmlIgnore]
        public bool? IsAdvancedSSOMultiOrgEnabledOldValue
        {
            get { return GetPreviousFieldValue<bool?>("isadvancedssomultiorgenabled"); }
        }
        [XmlIgnore]
        public string ClonedFromOldValue
        {
            get { return GetPreviousFieldValue<string>("clonedfrom"); }
        }
        [XmlIgnore]
        public string FirstApprovalForDeletionOldValue
        {
            get { return GetPreviousFieldValue<string>("firstapprovalfordeletion"); }
        }
        [XmlIgnore]
        public string SecondApprovalForDeletionOldValue
        {
            get { return GetPreviousFieldValue<string>("secondapprovalfordeletion"); }
        }
        /// <summary>
        /// XmlSerializer calls ShouldSerialize&lt;Property&gt; methods by naming convention.
        /// Returning false for a null nullable value leaves the element out of the XML instead of
        /// writing an empty element. Only the nullable value-type properties have one, because
        /// string properties that are null are already omitted.
        /// </summary>
        public bool ShouldSerializeCompanyId()
        {
            // The comparison goes through the getter, so it reflects the current value in the
            // field store, not a separate cached copy.
            return this.CompanyId != null;
        }
        public bool ShouldSerializeMajorVersion()
        {
            return this.MajorVersion != null;
        }
        public bool ShouldSerializeMinorVersion()
        {
            return this.MinorVersion != null;
        }
        public bool ShouldSerializeRevisionNumber()
        {
            return this.RevisionNumber != null;
        }
        public bool ShouldSerializeHotfixNumber()
        {
            return this.HotfixNumber != null;
        }
        public bool ShouldSerializeBuildNumber()
        {
            return this.BuildNumber != null;
        }
        public bool ShouldSerializeLastUpgradeDate()
        {
            return this.LastUpgradeDate != null;
        }
        public bool ShouldSerializeEnvironmentTypeId()
        {
            return this.EnvironmentTypeId != null;
        }
        public bool ShouldSerializeInactive()
        {
            return this.Inactive != null;
        }
        public bool ShouldSerializeProductTypeId()
        {
            return this.ProductTypeId != null;
        }
        public bool ShouldSerializeStatusId()
        {
            return this.StatusId != null;
        }
        public bool ShouldSerializeScheduledDate()
        {
            return this.ScheduledDate != null;
        }
        public bool ShouldSerializeIsDNSCreated()
        {
            return this.IsDNSCreated != null;
        }
        public bool ShouldSerializeAwsLoadBalancerId()
        {
            return this.AwsLoadBalancerId != null;
        }
        public bool ShouldSerializeBatchId()
        {
            return this.BatchId != null;
        }
        public bool ShouldSerializeExcludeFromAutoUpdate()
        {
            return this.ExcludeFromAutoUpdate != null;
        }
        public bool ShouldSerializeIsAdvancedSSOLoginEnabled()
        {
            return this.IsAdvancedSSOLoginEnabled != null;
        }
        public bool ShouldSerializeIsAdvancedSSOUserManagementEnabled()
        {
            return this.IsAdvancedSSOUserManagementEnabled != null;
        }
        public bool ShouldSerializeIsAdvancedSSOMultiOrgEnabled()
        {
            return this.IsAdvancedSSOMultiOrgEnabled != null;
        }
        #endregion

        #region Reference Fields

        /// <summary>
        /// Display name for the company reference. It is stored beside the companyid value through
        /// the base reference-name helpers and is kept out of both XML and DataContract output.
        /// </summary>
        [XmlIgnore, IgnoreDataMember()]
        public string CompanyIdName
        {
            // Returns the name stored for the companyid reference. The queries select it under the
            // alias companyid_cwname from the left-joined company table.
            get { return GetReferenceFieldValueName("companyid"); }
            // Sets only the display name. The companyid Guid itself is left unchanged.
            set { SetReferenceFieldValueName("companyid", value); }
        }
        [XmlIgnore, IgnoreDataMember()]
        public string AwsLoadBalancerIdName
        {
            get { return GetReferenceFieldValueName("awsloadbalancerid"); }
            set { SetReferenceFieldValueName("awsloadbalancerid", value); }
        }
        [XmlIgnore, IgnoreDataMember()]
        public string BatchIdName
        {
            get { return GetReferenceFieldValueName("batchid"); }
            set { SetReferenceFieldValueName("batchid", value); }
        }
        /// <summary>
        /// Change flag for the reference display name, tracked separately from CompanyIdHasChanged,
        /// which covers the Guid column.
        /// </summary>
        [XmlIgnore]
        public bool CompanyIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("companyid"); }
        }
        [XmlIgnore]
        public bool AwsLoadBalancerIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("awsloadbalancerid"); }
        }
        [XmlIgnore]
        public bool BatchIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("batchid"); }
        }
        /// <summary>
        /// Previous display name for the company reference, read from the base reference-name
        /// tracking.
        /// </summary>
        [XmlIgnore]
        public string CompanyIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("companyid"); }
        }
        [XmlIgnore]
        public string AwsLoadBalancerIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("awsloadbalancerid"); }
        }
        [XmlIgnore]
        public string BatchIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("batchid"); }
        }
        /// <summary>
        /// Text label for the environment type. It comes from the option-set join in the formatted
        /// queries, which matches optionsetvalue.numericcode against environmenttypeid.
        /// </summary>
        [XmlIgnore, IgnoreDataMember()]
        public string EnvironmentTypeIdName
        {
            get { return GetReferenceFieldValueName("environmenttypeid"); }
            set { SetReferenceFieldValueName("environmenttypeid", value); }
        }
        [XmlIgnore, IgnoreDataMember()]
        public string StatusIdName
        {
            get { return GetReferenceFieldValueName("statusid"); }
            set { SetReferenceFieldValueName("statusid", value); }
        }
        [XmlIgnore, IgnoreDataMember()]
        public string ProductTypeIdName
        {
            get { return GetReferenceFieldValueName("producttypeid"); }
            set { SetReferenceFieldValueName("producttypeid", value); }
        }
        #endregion

        #region RetriveByIdQuery and RetriveMultipleQuery
        /// <summary>
        /// Builds a single-record query. It always selects GetFields and filters on the primary
        /// key. With includeFormattedData it also adds the audit columns and left-joins lookup
        /// tables so that display names arrive alongside the raw ids.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // The And filter created here is the group to which AddThisTableCondition later adds
            // the key condition.
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // When this is false the query has no joins at all, so every *_cwname value and every
            // option-set label is absent from the result.
            if (includeFormattedData)
            {
                // Adds the full list on top of the GetFields columns already present, so that
                // createdby, createdon, modifiedby and modifiedon are loaded as well.
                query.AddThisTableFields(GetAllFields());
                // DataField arguments read as source column, join alias, result alias. For
                // example, column "name" from the alias companycompanyid comes back as
                // companyid_cwname. Each alias must match the alias given to the relationship
                // below.
                query.Fields.Add(new DataField("name", "companycompanyid", "companyid_cwname"));
                // configuser is joined twice, under the aliases configusercreatedby and
                // configusermodifiedby, so the creator's and the modifier's full names come from
                // separate joins and do not collide.
                query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "awsloadbalancerawsloadbalancerid", "awsloadbalancerid_cwname"));
                query.Fields.Add(new DataField("name", "tenantbatchbatchid", "batchid_cwname"));
                // Left joins keep the environment row even when the referenced company, user, load
                // balancer or batch is missing; in that case the display name is simply null.
                query.AddThisTableRelationship("company", "companyid", "companyid", JoinOperator.LeftJoin, "companycompanyid");
                query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
                query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
                query.AddThisTableRelationship("awsloadbalancer", "awsloadbalancerid", "awsloadbalancerid", JoinOperator.LeftJoin, "awsloadbalancerawsloadbalancerid");
                query.AddThisTableRelationship("tenantbatch", "tenantbatchid", "batchid", JoinOperator.LeftJoin, "tenantbatchbatchid");
                // Option-set labels come from one optionsetvalue table that serves many option
                // sets. Each join is therefore narrowed to one option set by a fixed id and then
                // matched on numericcode.
                query.Fields.Add(new DataField("text", "optionsetvalueenvironmenttypeid", "environmenttypeid_cwname"));
                // Left-joins optionsetvalue under its own alias, restricted to the option set with
                // the given id, and then adds numericcode = environment.environmenttypeid. For
                // example, environmenttypeid 2 picks the row in that set whose numericcode is 2,
                // and its text is returned as environmenttypeid_cwname.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueenvironmenttypeid", "optionsetid", JoinOperator.LeftJoin, new Guid("{b4483725-f165-4ba6-865a-17cd33b5e838}")).AddFieldJoin("numericcode", DatabaseTableName, "environmenttypeid");
                query.Fields.Add(new DataField("text", "optionsetvaluestatusid", "statusid_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluestatusid", "optionsetid", JoinOperator.LeftJoin, new Guid("{adccded1-6b62-40c2-adcb-99504d1ae6be}")).AddFieldJoin("numericcode", DatabaseTableName, "statusid");
                query.Fields.Add(new DataField("text", "optionsetvalueproducttypeid", "producttypeid_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueproducttypeid", "optionsetid", JoinOperator.LeftJoin, new Guid("{1f3b850a-6c58-4124-8f50-b5dbf016fa59}")).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
            }

            // The key condition is added after all the joins and applies in both branches, so the
            // query never returns more than the row whose environmentid equals id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }
        /// <summary>
        /// Parameterless list query. It selects GetFields and always joins the company, user, load
        /// balancer and batch display names. It has no option-set labels, no ordering, no paging
        /// and no filter conditions.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            // The collection initializer on Fields appends these joined name fields to the columns
            // that the constructor set from GetFields.
            var dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                Fields =
                    {
                        new DataField("name","companycompanyid","companyid_cwname"),
                        new DataField("fullname","configusercreatedby","createdby_cwname"),
                        new DataField("fullname","configusermodifiedby","modifiedby_cwname"),
                        new DataField("name","awsloadbalancerawsloadbalancerid","awsloadbalancerid_cwname"),
                        new DataField("name","tenantbatchbatchid","batchid_cwname")
                    }
            };

            // These relationships supply the aliases used by the name fields above. Removing one
            // while its field remains would leave that field referring to an alias the query never
            // defines.
            dataQuery.AddThisTableRelationship("company", "companyid", "companyid", JoinOperator.LeftJoin, "companycompanyid");
            dataQuery.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
            dataQuery.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
            dataQuery.AddThisTableRelationship("awsloadbalancer", "awsloadbalancerid", "awsloadbalancerid", JoinOperator.LeftJoin, "awsloadbalancerawsloadbalancerid");
            dataQuery.AddThisTableRelationship("tenantbatch", "tenantbatchid", "batchid", JoinOperator.LeftJoin, "tenantbatchbatchid");
            return dataQuery;
        }
        /// <summary>
        /// Request-driven list query. It selects every column, optionally adds the joined display
        /// names and option-set labels, then applies ordering, paging and an optional text search
        /// taken from the request.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // It uses GetAllFields regardless of the formatted flag, so the audit columns are
            // always present in list results.
            var dataQuery = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            // A null IncludeFormattedData is treated as false.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                dataQuery.Fields.Add(new DataField("name", "companycompanyid", "companyid_cwname"));
                dataQuery.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
                dataQuery.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
                dataQuery.Fields.Add(new DataField("name", "awsloadbalancerawsloadbalancerid", "awsloadbalancerid_cwname"));
                dataQuery.Fields.Add(new DataField("name", "tenantbatchbatchid", "batchid_cwname"));
                dataQuery.AddThisTableRelationship("company", "companyid", "companyid", JoinOperator.LeftJoin, "companycompanyid");
                dataQuery.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
                dataQuery.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
                dataQuery.AddThisTableRelationship("awsloadbalancer", "awsloadbalancerid", "awsloadbalancerid", JoinOperator.LeftJoin, "awsloadbalancerawsloadbalancerid");
                dataQuery.AddThisTableRelationship("tenantbatch", "tenantbatchid", "batchid", JoinOperator.LeftJoin, "tenantbatchbatchid");
                dataQuery.Fields.Add(new DataField("text", "optionsetvalueenvironmenttypeid", "environmenttypeid_cwname"));
                // Same filtered option-set join as in the by-id query. The environment type,
                // status and product type joins each have their own alias, so the three labels
                // come back separately even though they share one table.
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvalueenvironmenttypeid", "optionsetid", JoinOperator.LeftJoin, new Guid("{b4483725-f165-4ba6-865a-17cd33b5e838}")).AddFieldJoin("numericcode", DatabaseTableName, "environmenttypeid");
                dataQuery.Fields.Add(new DataField("text", "optionsetvaluestatusid", "statusid_cwname"));
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvaluestatusid", "optionsetid", JoinOperator.LeftJoin, new Guid("{adccded1-6b62-40c2-adcb-99504d1ae6be}")).AddFieldJoin("numericcode", DatabaseTableName, "statusid");
                dataQuery.Fields.Add(new DataField("text", "optionsetvalueproducttypeid", "producttypeid_cwname"));
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvalueproducttypeid", "optionsetid", JoinOperator.LeftJoin, new Guid("{1f3b850a-6c58-4124-8f50-b5dbf016fa59}")).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");

            }
            // Default first sort key, display name ascending. It stays in place only when the
            // request supplies no sort options.
            dataQuery.AddThisTableOrder("displayname", LorvoVia.Foundation.Enums.SortOrder.Ascending);

            // When UsePaging is set, PageNumber and RecordsPerPage must both have values, because
            // .Value on an empty nullable throws InvalidOperationException.
            if (request.UsePaging)
            {
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }
            // Caller-supplied sort options replace the default display-name order entirely instead
            // of being added after it.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Clearing first means that only the request's orders, followed by the key order
                // added below, remain.
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }
            // Always appended last, so rows with equal sort values come back in a fixed key order.
            // For example, the default becomes displayname asc, then environmentid asc, and pages
            // do not overlap or skip rows.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending); 
            // Search applies only when SearchBy is non-empty according to the IsNotEmpty
            // extension. Otherwise the And filter stays without conditions.
            if(request.SearchBy.IsNotEmpty())
            {
                // Adds an Or group inside the top-level And filter, so a row matches when either
                // name or displayname contains the search text. Searching "prod" matches a row
                // with name "prod01" even when its display name lacks "prod".
                var filterGroup = dataQuery.Filter.AddFilter(LogicalOperator.Or);
                filterGroup.AddCondition(dataQuery.TableAlias, "name",LorvoVia.Foundation.Enums.ConditionOperatorType.Contains, request.SearchBy);
                filterGroup.AddCondition(dataQuery.TableAlias, "displayname",LorvoVia.Foundation.Enums.ConditionOperatorType.Contains, request.SearchBy);

            }

            return dataQuery;
        }
        #endregion

        #region Validation

        /// <summary>
        /// Field length limits, one per string column, with messages in the "Validation" category.
        /// For example, a 51-character Name exceeds the limit of 50 and throws through
        /// ParameterHandler.
        /// </summary>
        private void ValidateMaxLength()
        {
            // The second argument is the field label shown in the error and the last is the
            // maximum length; each check is independent of the others.
            ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 50);
            ParameterHandler.ThrowIfMaxLengthExceed(this.DisplayName, "DisplayName", "Validation", 150);
            ParameterHandler.ThrowIfMaxLengthExceed(this.DatabaseName, "DatabaseName", "Validation", 55);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ProductVersion, "ProductVersion", "Validation", 20);
            ParameterHandler.ThrowIfMaxLengthExceed(this.TenantUrl, "TenantUrl", "Validation", 2000);
            ParameterHandler.ThrowIfMaxLengthExceed(this.AdminUser, "AdminUser", "Validation", 450);
            ParameterHandler.ThrowIfMaxLengthExceed(this.AdminPassword, "AdminPassword", "Validation", 450);
            ParameterHandler.ThrowIfMaxLengthExceed(this.AdminEmail, "AdminEmail", "Validation", 254);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ErrorMessage, "ErrorMessage", "Validation", 4000);
            ParameterHandler.ThrowIfMaxLengthExceed(this.InstallStep, "InstallStep", "Validation", 4000);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ListnerRuleArn, "ListnerRuleArn", "Validation", 2048);
            ParameterHandler.ThrowIfMaxLengthExceed(this.PointOfContactName, "PointOfContactName", "Validation", 100);
            ParameterHandler.ThrowIfMaxLengthExceed(this.PointOfContactEmail, "PointOfContactEmail", "Validation", 256);
            ParameterHandler.ThrowIfMaxLengthExceed(this.AdvancedSSOUniqueOrgName, "AdvancedSSOUniqueOrgName", "Validation", 50);
            ParameterHandler.ThrowIfMaxLengthExceed(this.AdvancedSSOClientId, "AdvancedSSOClientId", "Validation", 1000);
            ParameterHandler.ThrowIfMaxLengthExceed(this.AdvancedSSOClientSecret, "AdvancedSSOClientSecret", "Validation", 1000);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ClonedFrom, "ClonedFrom", "Validation", 50);
            ParameterHandler.ThrowIfMaxLengthExceed(this.FirstApprovalForDeletion, "FirstApprovalForDeletion", "Validation", 100);
            ParameterHandler.ThrowIfMaxLengthExceed(this.SecondApprovalForDeletion, "SecondApprovalForDeletion", "Validation", 100);
        }

        #endregion

        #region  Serialization

        /// <summary>
        /// DataContractSerializer does not run the constructor when it creates an instance, so the
        /// table and key names that the constructor passes to the base would otherwise be unset
        /// after deserialization.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            // Runs before any members are read from the payload, so the restored names are already
            // in place while deserialization fills the record.
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion
        /// <summary>
        /// These plain auto-properties are not part of the field store and carry no DataMember
        /// attribute, so they are neither tracked for changes nor included in the DataContract
        /// payload.
        /// </summary>
        public bool NewRecord { get; set; }
        public bool Created { get; set; }

        /// <summary>
        /// Held only in memory on this instance; no query or validation in this class reads it.
        /// </summary>
        public string BackupFileName { get; set; }
        /// <summary>
        /// Host text derived from TenantUrl. It is computed on every read and never stored.
        /// </summary>
        public string TenantDomain
        {
            get
            {
                // An empty or missing TenantUrl, as judged by IsEmpty, yields an empty string, so
                // the string calls below never run on it.
                if (TenantUrl.IsEmpty())
                    return string.Empty;

                return TenantUrl.ToLower().Replace("https://",string.Empty).Replace("/", string.Empty); 
            }
        }

        /// <summary>
        /// Non-nullable DateTime held in memory, separate from the LastUpgradeDate column. It
        /// defaults to DateTime.MinValue until it is set.
        /// </summary>
        public DateTime UpgradeDate { get; set; }
        /// <summary>
        /// Object reference kept only in memory. Assigning it does not change the BatchId column or
        /// BatchIdName.
        /// </summary>
        public TenantBatch Batch { get; set; }

        /// <summary>
        /// Create validation order: the required-field checks run first, then the SSO consistency
        /// rules, then the base checks. The first failure throws and stops the rest.
        /// </summary>
        internal override void ValidateForCreate()
        {
            // Name, display name, database name, environment type and company must be valid before
            // the SSO rules are considered.
            ValidateRecord();
            // Null flags count as false through GetValueOrDefault, so the rules apply only to
            // flags that are explicitly true.
            if (IsAdvancedSSOLoginEnabled.GetValueOrDefault())
            {
                // SSO login requires user management. For example, login true with user management
                // null throws here.
                if (!IsAdvancedSSOUserManagementEnabled.GetValueOrDefault())
                    throw new LorvoVia.Foundation.Exceptions.TorroVoException("Please set Advanced SSO User Management to Yes.");
            }

            // Once user management is on, a client id is required, and a client secret is checked
            // next.
            if (IsAdvancedSSOUserManagementEnabled.GetValueOrDefault() && this.AdvancedSSOClientId.IsEmpty())
            {
                throw new LorvoVia.Foundation.Exceptions.TorroVoException("You must provide a value for Advanced SSO Client Id.");
            }

            // On create both the id and the secret must be non-empty when user management is
            // enabled.
            if (IsAdvancedSSOUserManagementEnabled.GetValueOrDefault() && this.AdvancedSSOClientSecret.IsEmpty())
            {
                throw new LorvoVia.Foundation.Exceptions.TorroVoException("You must provide a value for Advanced SSO Client Secret.");
            }
            // The base validation runs only after every environment-specific rule has passed.
            base.ValidateForCreate();
        }

        /// <summary>
        /// Decides, column by column, whether an update may write that column.
        /// </summary>
        internal override bool IsValidForUpdate(string field)
        {
            // disable update for name and database name
            if (new[]{"name","databasename"}.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
                return false;
            // Every other column defers to the base rule. The comparison above ignores case, so
            // "Name" and "DATABASENAME" are refused as well.
            return base.IsValidForUpdate(field);
        }
        internal override void ValidateForUpdate()
        {
            // Display name is re-checked only when it has changed, so an update that leaves it
            // untouched does not fail on this rule.
            if(HasChanged("displayname"))
                ParameterHandler.ThrowIfEmpty(this.DisplayName, "DisplayName", "Environment");
            // Same login-requires-user-management rule as on create, checked against the current
            // values after the caller's edits.
            if (IsAdvancedSSOLoginEnabled.GetValueOrDefault())
            {
                if (!IsAdvancedSSOUserManagementEnabled.GetValueOrDefault())
                    throw new LorvoVia.Foundation.Exceptions.TorroVoException("Please set Advanced SSO User Management to Yes.");
            }

            // On update only the client id is checked when user management is enabled; the client
            // secret is not checked in this method.
            if (IsAdvancedSSOUserManagementEnabled.GetValueOrDefault() && this.AdvancedSSOClientId.IsEmpty())
            {
                throw new LorvoVia.Foundation.Exceptions.TorroVoException("You must provide a value for Advanced SSO Client Id.");
            }

            // The base update validation runs only after the environment-specific checks have
            // passed.
            base.ValidateForUpdate();
        }
        /// <summary>
        /// Required-field checks. It is public, so callers can run it before ValidateForCreate,
        /// which calls it too.
        /// </summary>
        public void ValidateRecord()
        {
            // Emptiness is checked first, so a missing name fails here before the alphanumeric
            // check below sees it.
            ParameterHandler.ThrowIfEmpty(this.Name, "name", "Environment");
            ParameterHandler.ThrowIfEmpty(this.DisplayName, "DisplayName", "Environment");
            ParameterHandler.ThrowIfEmpty(this.DatabaseName, "DatabaseName", "Environment");
            // Environment type must be positive according to ParameterHandler; a value of zero or
            // below fails this check.
            ParameterHandler.ThrowIfNotPositive(this.EnvironmentTypeId, "EnvironmentType", "Environment");
            // CompanyId must hold a Guid. The name of the company is not needed here and is
            // supplied by the query joins.
            ParameterHandler.ThrowIfNull(this.CompanyId, "CompanyId", "Environment");     
            // After presence has been confirmed, the name must also pass the alphanumeric-name
            // rule. Name is later barred from updates, so it is validated only at creation.
            ParameterHandler.ThrowIfNotAlphaNumericName(this.Name, "name", "Environment");
        }
    }
}
