/*
 * Holds one webapplication row as a cacheable object and can turn it into the editable
 * WebApplicationRecord. Column values arrive through SetValue. SetValue matches column names
 * case-insensitively, skips nulls and fills the matching typed property. RetrieveByIdQuery and
 * RetrieveMultipleQuery build queries over the same column list that SetValue understands.
 * ToBusinessData copies the loaded values into a new WebApplicationRecord under the same lowercase
 * column keys. The primary key sets both DataId and Id, and Id is what CacheGroupId1 returns.
 */
using System;
using System.Runtime.Serialization;

using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;

using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [Serializable]
    [DataContract]
    public class WebApplication : CachedInstance, ICacheData
    {
        /// <summary>
        /// Table and key names go to the base constructor and are set again in OnDeserializing; the
        /// column strings in SetValue and the queries must match the real table for values to land.
        /// </summary>
        public const string DatabaseTableName = "webapplication";
        public const string DatabasePrimaryKeyName = "webapplicationid";
        /// <summary>
        /// Columns selected by both retrieve queries. createdon and modifiedon are selected, but
        /// SetValue has no case for them, so their values are dropped on this type.
        /// </summary>
        private String[] GetFields()
        {
            return new String[]
            {
                "applicationid"
,                "applicationserverid"
,                "apppoolname"
,                "apppoolusername"
,                "buildnumber"
,                "createdbyuser"
,                "createdon"
,                "hotfixnumber"
,                "inactive"
,                "localurl"
,                "majorversion"
,                "minorversion"
,                "modifiedon"
,                "name"
,                "productversion"
,                "revisionnumber"
,                "webapplicationid"
,                "websitename"
,                "websiteport"
            };
        }

        /// <summary>
        /// Passing the table and key names here gives the base class its identity for instances
        /// built in code; deserialized instances get it from OnDeserializing instead.
        /// </summary>
        public WebApplication() :
            base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Properties

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string AppPoolName { get; set; }

        [DataMember]
        public string LocalUrl { get; set; }

        [DataMember]
        public Guid? ApplicationServerId { get; set; }

        [DataMember]
        public Boolean? Inactive { get; set; }

        [DataMember]
        public string CreatedByUser { get; set; }

        [DataMember]
        public string ProductVersion { get; set; }

        [DataMember]
        public Int32? MajorVersion { get; set; }

        [DataMember]
        public Int32? MinorVersion { get; set; }

        [DataMember]
        public Int32? RevisionNumber { get; set; }

        [DataMember]
        public Int32? HotfixNumber { get; set; }

        [DataMember]
        public Int32? BuildNumber { get; set; }

        [DataMember]
        public Int32? WebsitePort { get; set; }

        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public Guid? ApplicationId { get; set; }

        [DataMember]
        public string AppPoolUsername { get; set; }

        /// <summary>
        /// ShouldSerialize plus a property name is the pattern XmlSerializer looks for, so each of
        /// these methods leaves its nullable property out of the output whenever it holds null.
        /// </summary>
        public Boolean ShouldSerializeApplicationServerId()
        {
            return this.ApplicationServerId.HasValue;
        }

        public Boolean ShouldSerializeInactive()
        {
            return this.Inactive.HasValue;
        }

        public Boolean ShouldSerializeMajorVersion()
        {
            return this.MajorVersion.HasValue;
        }

        public Boolean ShouldSerializeMinorVersion()
        {
            return this.MinorVersion.HasValue;
        }

        public Boolean ShouldSerializeRevisionNumber()
        {
            return this.RevisionNumber.HasValue;
        }

        public Boolean ShouldSerializeHotfixNumber()
        {
            return this.HotfixNumber.HasValue;
        }

        public Boolean ShouldSerializeBuildNumber()
        {
            return this.BuildNumber.HasValue;
        }

        public Boolean ShouldSerializeWebsitePort()
        {
            return this.WebsitePort.HasValue;
        }

        public Boolean ShouldSerializeApplicationId()
        {
            return this.ApplicationId.HasValue;
        }
        #endregion

        /// <summary>
        /// Assigns one column value to its property. Field names are lowercased first, so
        /// "LocalUrl" and "localurl" both reach LocalUrl. A null value returns at once and leaves
        /// the property as it was, and a name with no case is ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
                return;

            switch (field.ToLower())
            {
                case "name":
                    Name = (string)value;
                    break;
                case "apppoolname":
                    AppPoolName = (string)value;
                    break;
                case "localurl":
                    LocalUrl = (string)value;
                    break;
                // Guid columns go through ToGuid rather than a direct cast.
                case "applicationserverid":
                    ApplicationServerId = this.ToGuid(value);
                    break;
                // These casts unbox directly, so the value must already be a boxed Boolean or
                // Int32 (the same holds for the version and port cases below); a boxed Int64 or a
                // string would throw InvalidCastException.
                case "inactive":
                    Inactive = (Boolean?)value;
                    break;
                case "createdbyuser":
                    CreatedByUser = (string)value;
                    break;
                case "productversion":
                    ProductVersion = (string)value;
                    break;
                case "majorversion":
                    MajorVersion = (Int32?)value;
                    break;
                case "minorversion":
                    MinorVersion = (Int32?)value;
                    break;
                case "revisionnumber":
                    RevisionNumber = (Int32?)value;
                    break;
                case "hotfixnumber":
                    HotfixNumber = (Int32?)value;
                    break;
                case "buildnumber":
                    BuildNumber = (Int32?)value;
                    break;
                case "websiteport":
                    WebsitePort = (Int32?)value;
                    break;
                case "websitename":
                    WebsiteName = (string)value;
                    break;
                case "applicationid":
                    ApplicationId = this.ToGuid(value);
                    break;
                case "apppoolusername":
                    AppPoolUsername = (string)value;
                    break;
                // The primary key fills DataId and mirrors it into Id, which the cache reads
                // through CacheGroupId1.
                case "webapplicationid":
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }
        
        /// <summary>
        /// Returns the value of a Guid reference column by name, either applicationserverid or
        /// applicationid, matched case-insensitively. Any other name, including the primary key,
        /// yields null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "applicationserverid":
                    return ApplicationServerId;
                case "applicationid":
                    return ApplicationId;
                default: return null;
            }
        }

        /// <summary>
        /// Builds a WebApplicationRecord from the loaded values, writing each one through the
        /// record's indexer under the same column names its properties read. The result is cast
        /// with as, so a T the record cannot be converted to gives null instead of throwing.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            WebApplicationRecord record = new WebApplicationRecord();
            record["name"] = Name;
            record["apppoolname"] = AppPoolName;
            record["localurl"] = LocalUrl;
            record["applicationserverid"] = ApplicationServerId;
            record["inactive"] = Inactive;
            record["createdbyuser"] = CreatedByUser;
            record["productversion"] = ProductVersion;
            record["majorversion"] = MajorVersion;
            record["minorversion"] = MinorVersion;
            record["revisionnumber"] = RevisionNumber;
            record["hotfixnumber"] = HotfixNumber;
            record["buildnumber"] = BuildNumber;
            record["websiteport"] = WebsitePort;
            record["websitename"] = WebsiteName;
            record["applicationid"] = ApplicationId;
            record["apppoolusername"] = AppPoolUsername;
            // The key is written only when DataId is not Guid.Empty, so an instance whose key was
            // never set produces a record without a webapplicationid entry.
            if (DataId != Guid.Empty) record["webapplicationid"] = DataId;

            return record as T;
        }
        /// <summary>
        /// Selects every column in GetFields for the single row whose webapplicationid equals id;
        /// the key condition goes into the And filter created with the query.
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
        /// When includeInactive is false, only rows whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // Uses the same column list and And filter as RetrieveByIdQuery but adds no key
            // condition, so every row matches unless the inactive condition below is added.
            var dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if (!includeInactive) dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return dataQuery;
        }

        /// <summary>
        /// Deserialization does not run the constructor, so the table and key names it would have
        /// passed to the base are set here before members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #region ICacheData members     
        /// <summary>
        /// The first cache group id is Id, or Guid.Empty when Id is null. Storing by name or by
        /// either group id is turned off, and the field-name properties return empty strings.
        /// </summary>
        public Guid CacheGroupId1 { get { return this.Id ?? Guid.Empty; } }
        public bool StoreByName { get { return false; } }
        public bool StoreByGroupId1 { get { return false; } }
        public bool StoreByGroupId2 { get { return false; } }
        public Guid CacheGroupId2 { get { return Guid.Empty; } }
        public string GroupId1Field { get { return ""; } }
        public string GroupId2Field { get { return ""; } }
        public string CacheNameField { get { return ""; } }
        #endregion
    }

}
