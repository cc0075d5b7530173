/*
 * Maps rows of the websitesplashscreen table to a cacheable WebsiteSplashScreen object and back.
 * The query builders return the DataQuery that loads one row by key, or all rows with inactive
 * ones left out unless requested. SetValue fills the unique name, website and key from a column
 * name and value, and ToBusinessData copies them into a new WebsiteSplashScreenRecord. The cache
 * groups instances by website only.
 */
using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    public class WebsiteSplashScreen : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "websitesplashscreen";
        public const string DatabasePrimaryKeyName = "websitesplashscreenid";
        public const string PrimaryFieldName = "uniquename";

        /// <summary>
        /// Name returns UniqueName, the primary field, but StoreByName is false, so the cache does
        /// not store instances by name. CacheGroupId1 needs WebsiteId to be non-null, because
        /// .Value throws otherwise.
        /// </summary>
        public string Name => this.UniqueName;
        public Guid CacheGroupId1 => this.WebsiteId.Value;
        public bool StoreByName => false;
        public bool StoreByGroupId1 => true;
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "WebsiteId";
        public string GroupId2Field => "";
        public string CacheNameField => "";

        public WebsiteSplashScreen() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Public Properties
        [DataMember()]
        public string UniqueName { get; set; }

        [DataMember()]
        public Guid? WebsiteId { get; set; }
        #endregion

        #region internal Methods
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var dataQuery = new DataQuery(DatabaseTableName, WebsiteSplashScreenRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.IsEqualTo, id);
            return dataQuery;
        }

        /// <summary>
        /// When includeInactive is false, the condition inactive = false is added. No And filter
        /// object is created first, as RetrieveByIdQuery does.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var dataQuery = new DataQuery(DatabaseTableName, WebsiteSplashScreenRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive)
                dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.IsEqualTo, false);
            return dataQuery;
        }

        /// <summary>
        /// Null values are skipped and leave the property unchanged. Field names are matched in
        /// lowercase, and unknown names are ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }
            switch (field.ToLower())
            {
                case WebsiteSplashScreen.PrimaryFieldName:
                    this.UniqueName = (string)value;
                    break;
                case "websiteid":
                    this.WebsiteId = ToGuid(value);
                    break;
                // The key Guid is stored in both DataId and Id.
                case WebsiteSplashScreen.DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// The key column is written only when DataId is not empty, so a new screen gets a record
        /// without a key. The as operator yields null for a T that is not a reference-compatible
        /// type.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            WebsiteSplashScreenRecord BusinessObject = new WebsiteSplashScreenRecord();
            BusinessObject[WebsiteSplashScreen.PrimaryFieldName] = UniqueName;
            BusinessObject["websiteid"] = WebsiteId;
            if (this.DataId != Guid.Empty)
            {
                BusinessObject[WebsiteSplashScreen.DatabasePrimaryKeyName] = this.DataId;
            }
            return BusinessObject as T;
        }
        #endregion
    }
}
