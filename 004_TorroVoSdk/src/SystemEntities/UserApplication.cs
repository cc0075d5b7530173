/*
 * Holds a cached, serializable copy of one userapplication row and converts between that row and a
 * UserApplicationRecord. Both query builders select the columns listed by
 * UserApplicationRecord.GetFieldNames. SetValue fills the typed properties and the identity one
 * column at a time, and ToBusinessData copies them back into a record under the same lowercase
 * column names. The ICacheData members report that the instance is stored by neither name nor
 * group.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Query;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class UserApplication : CachedInstance, LorvoVia.Foundation.Interface.ICacheData
    {
        public const string DatabaseTableName = "userapplication";
        public const string DatabasePrimaryKeyName = "userapplicationid";

        public UserApplication() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember]
        public Guid? ApplicationId { get; set; }

        [DataMember]
        public Boolean? CanAccessOffline { get; set; }

        [DataMember]
        public Guid? HomeScreenId { get; set; }

        [DataMember]
        public Boolean? Inactive { get; set; }

        [DataMember]
        public String Preferences { get; set; }

        [DataMember]
        public Guid? SitemapId { get; set; }

        [DataMember]
        public Guid? StartupSitemapNodeId { get; set; }

        [DataMember]
        public Guid? SystemUserId { get; set; }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The column list comes from UserApplicationRecord, so the cached copy reads the same
            // columns the record type defines.
            var query = new DataQuery(DatabaseTableName, UserApplicationRecord.GetFieldNames());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            // An And filter holding one equality condition on the primary key selects the single
            // row whose key equals id.
            query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(Boolean includeInactive)
        {
            // No filter is set, so the query is not narrowed to any subset of rows.
            var query = new DataQuery(DatabaseTableName, UserApplicationRecord.GetFieldNames());
            query.PrimaryKeyName = DatabasePrimaryKeyName;

            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // Null values are skipped, so a null column leaves the property at its current value
            // instead of clearing it.
            if (value == null)
            {
                return;
            }

            // The name is lowercased before matching, so "ApplicationId" and "applicationid" reach
            // the same case, and unknown names fall to default and are ignored.
            switch (field.ToLower())
            {
                case "applicationid":
                    this.ApplicationId = ToGuid(value);
                    break;
                case "canaccessoffline":
                    // Boolean and string values are cast directly, so the boxed value must already
                    // have that runtime type or the cast throws InvalidCastException.
                    this.CanAccessOffline = (Boolean?)value;
                    break;
                case "homescreenid":
                    this.HomeScreenId = ToGuid(value);
                    break;
                case "inactive":
                    this.Inactive = (Boolean?)value;
                    break;
                case "preferences":
                    this.Preferences = (String)value;
                    break;
                case "sitemapid":
                    this.SitemapId = ToGuid(value);
                    break;
                case "startupsitemapnodeid":
                    this.StartupSitemapNodeId = ToGuid(value);
                    break;
                case "systemuserid":
                    this.SystemUserId = ToGuid(value);
                    break;
                // The primary key sets both DataId and Id, so the two identities always agree
                // after loading.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
                default:
                    break;
            }
        }

        public override T ToBusinessData<T>()
        {
            UserApplicationRecord data = new UserApplicationRecord();
            data["applicationid"] = this.ApplicationId;
            data["canaccessoffline"] = this.CanAccessOffline;
            data["homescreenid"] = this.HomeScreenId;
            data["inactive"] = this.Inactive;
            data["preferences"] = this.Preferences;
            data["sitemapid"] = this.SitemapId;
            data["startupsitemapnodeid"] = this.StartupSitemapNodeId;
            data["systemuserid"] = this.SystemUserId;
            // An empty DataId means no key was loaded, so the key column is left out of the record
            // instead of being written as Guid.Empty.
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            // The as cast yields null when T is neither UserApplicationRecord nor a type it
            // derives from.
            return data as T;
        }

        /// <summary>
        /// The cache members give no name or group keys: all three Store flags are false, both
        /// group ids are Guid.Empty and every name and field string is empty.
        /// </summary>
        public bool StoreByName => false;

        public bool StoreByGroupId1 => false;

        public bool StoreByGroupId2 => false;

        public string Name => "";

        public Guid CacheGroupId1 => Guid.Empty;

        public Guid CacheGroupId2 => Guid.Empty;

        public string GroupId1Field => "";

        public string GroupId2Field => "";

        public string CacheNameField => "";
    }
}
