/*
 * Maps rows of the websitehandler table to a cacheable WebsiteHandler object and back. The two
 * query builders return the DataQuery used to load one row by key or all rows, active ones only
 * unless inactive rows are asked for. SetValue fills one property from a column name and value,
 * and ToBusinessData copies the properties into a new WebsiteHandlerRecord. The ICacheData members
 * make the cache group instances by website only.
 */
using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    public class WebsiteHandler : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "websitehandler";
        public const string DatabasePrimaryKeyName = "websitehandlerid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Instances are grouped by WebsiteId only, never by name or a second group. WebsiteId must
        /// be set before this is read, because .Value on a null Guid? throws.
        /// </summary>
        public Guid CacheGroupId1 => this.WebsiteId.Value;
        public bool StoreByName => false;
        public bool StoreByGroupId1 => true;
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "WebsiteId";
        public string GroupId2Field => "";
        public string CacheNameField => "";
        public WebsiteHandler() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Public Properties
        [DataMember()]
        public bool? IsSecure { get; set; }

        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public Guid? WebsiteId { get; set; }
        #endregion

        #region internal Methods
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var dataQuery = new DataQuery(DatabaseTableName, WebsiteHandlerRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.IsEqualTo, id);
            return dataQuery;
        }

        /// <summary>
        /// Unlike RetrieveByIdQuery, this method creates no filter object. When includeInactive is
        /// false, it adds the condition inactive = false.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var dataQuery = new DataQuery(DatabaseTableName, WebsiteHandlerRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.IsEqualTo, false);
            return dataQuery;
        }

        /// <summary>
        /// A null value returns early and leaves the property as it was. The field name is
        /// lowercased before matching, so case does not matter, and names that match no case are
        /// ignored. IsSecure must arrive as a boxed bool.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }
            switch (field.ToLower())
            {
                case "issecure":
                    this.IsSecure = (bool?)value;
                    break;
                case WebsiteHandler.PrimaryFieldName:
                    this.Name = (string)value;
                    break;
                case "websiteid":
                    this.WebsiteId = ToGuid(value);
                    break;
                // The primary key sets both DataId and Id to the same Guid.
                case WebsiteHandler.DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = DataId;
                    break;
            }
        }

        public override T ToBusinessData<T>()
        {
            WebsiteHandlerRecord BusinessObject = new WebsiteHandlerRecord();
            BusinessObject["issecure"] = IsSecure;
            BusinessObject[WebsiteHandler.PrimaryFieldName] = Name;
            BusinessObject["websiteid"] = WebsiteId;
            // An empty DataId, as on a new instance, leaves the key column out of the record.
            if (this.DataId != Guid.Empty)
            {
                BusinessObject[WebsiteHandler.DatabasePrimaryKeyName] = this.DataId;
            }
            // The as operator returns null if T is not a type WebsiteHandlerRecord converts to by
            // reference.
            return BusinessObject as T;
        }
        #endregion
    }
}
