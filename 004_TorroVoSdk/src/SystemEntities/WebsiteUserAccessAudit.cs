/*
 * Maps rows of the websiteuseraccessaudit table, one access session of a website user with its
 * browser, device, address, token expiry and logout time, to a cacheable object and back. The
 * query builders return the DataQuery that loads one row by key, or all rows with inactive ones
 * left out unless requested. SetValue fills one property from a column name and value, converting
 * Guid columns with ToGuid and unboxing strings, bools and dates. ToBusinessData copies every
 * property into a new WebsiteUserAccessAuditRecord. The cache groups entries by website user.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Query;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    public class WebsiteUserAccessAudit : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "websiteuseraccessaudit";
        public const string DatabasePrimaryKeyName = "websiteuseraccessauditid";
        public const string PrimaryFieldName = "useripaddress";

        /// <summary>
        /// GetValueOrDefault means an entry with no WebsiteUserId is grouped under Guid.Empty
        /// instead of throwing, as the .Value lookups in the website and splash screen classes
        /// would.
        /// </summary>
        public Guid CacheGroupId1 => this.WebsiteUserId.GetValueOrDefault();
        public bool StoreByName => false;
        public bool StoreByGroupId1 => true;
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "WebsiteUserId";
        public string GroupId2Field => "";
        public string CacheNameField => "";
        /// <summary>
        /// Name is always the empty string, and StoreByName is false, so entries are found only
        /// through the user group.
        /// </summary>
        public string Name => "";
        public WebsiteUserAccessAudit() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Public Properties
        [DataMember()]
        public string BrowserType { get; set; }

        [DataMember()]
        public string BrowserVersion { get; set; }

        [DataMember()]
        public Guid? ConsentPersonId { get; set; }

        [DataMember()]
        public bool? Inactive { get; set; }

        [DataMember()]
        public bool? IsMobileDevice { get; set; }

        [DataMember()]
        public DateTime? LogoutDateTime { get; set; }

        [DataMember()]
        public string MobileDeviceManufacturer { get; set; }

        [DataMember()]
        public string MobileDeviceModel { get; set; }

        [DataMember()]
        public Guid? ProfileId { get; set; }

        [DataMember()]
        public DateTime? TokenExpireOn { get; set; }

        [DataMember()]
        public string UserAgent { get; set; }

        [DataMember()]
        public string UserIPAddress { get; set; }

        [DataMember()]
        public Guid? WebsiteId { get; set; }

        [DataMember()]
        public Guid? WebsiteSecurityProfileId { get; set; }

        [DataMember()]
        public Guid? WebsiteUserId { get; set; }
        #endregion

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var dataQuery = new DataQuery(DatabaseTableName, WebsiteUserAccessAuditRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.IsEqualTo, id);
            return dataQuery;
        }

        /// <summary>
        /// When includeInactive is true, the query has no filter and no conditions.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var dataQuery = new DataQuery(DatabaseTableName, WebsiteUserAccessAuditRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            // The And filter is created only when the inactive condition is needed, so that the
            // condition has a filter to go into.
            if (!includeInactive)
            {
                dataQuery.Filter = new DataFilter(Enums.LogicalOperator.And);
                dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.IsEqualTo, false);
            }
            return dataQuery;
        }

        /// <summary>
        /// A null value returns early and leaves the property unchanged, so a column that is null
        /// in the row cannot clear a value set before. The field name is lowercased before
        /// matching, and names that match no case are ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }
            switch (field.ToLower())
            {
                case "browsertype":
                    this.BrowserType = (string)value;
                    break;
                case "browserversion":
                    this.BrowserVersion = (string)value;
                    break;
                case "consentpersonid":
                    this.ConsentPersonId = ToGuid(value);
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                case "ismobiledevice":
                    this.IsMobileDevice = (bool?)value;
                    break;
                // The DateTime? casts here and for tokenexpireon succeed only if the value is a
                // boxed DateTime. A string or another date type throws InvalidCastException.
                case "logoutdatetime":
                    this.LogoutDateTime = (DateTime?)value;
                    break;
                case "mobiledevicemanufacturer":
                    this.MobileDeviceManufacturer = (string)value;
                    break;
                case "mobiledevicemodel":
                    this.MobileDeviceModel = (string)value;
                    break;
                case "profileid":
                    this.ProfileId = ToGuid(value);
                    break;
                case "tokenexpireon":
                    this.TokenExpireOn = (DateTime?)value;
                    break;
                case "useragent":
                    this.UserAgent = (string)value;
                    break;
                // The primary field, useripaddress, fills UserIPAddress, the one property whose
                // name differs from its column only in letter case.
                case WebsiteUserAccessAudit.PrimaryFieldName:
                    this.UserIPAddress = (string)value;
                    break;
                case "websiteid":
                    this.WebsiteId = ToGuid(value);
                    break;
                case "websitesecurityprofileid":
                    this.WebsiteSecurityProfileId = ToGuid(value);
                    break;
                case "websiteuserid":
                    this.WebsiteUserId = ToGuid(value);
                    break;
                // The key Guid is stored in both DataId and Id, and ToGuid's result is read with
                // .Value, so the value must convert.
                case WebsiteUserAccessAudit.DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Writes every property to the record, nulls included, and then the key if one is set.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            WebsiteUserAccessAuditRecord BusinessObject = new WebsiteUserAccessAuditRecord();
            BusinessObject["browsertype"] = BrowserType;
            BusinessObject["browserversion"] = BrowserVersion;
            BusinessObject["consentpersonid"] = ConsentPersonId;
            BusinessObject["inactive"] = Inactive;
            BusinessObject["ismobiledevice"] = IsMobileDevice;
            BusinessObject["logoutdatetime"] = LogoutDateTime;
            BusinessObject["mobiledevicemanufacturer"] = MobileDeviceManufacturer;
            BusinessObject["mobiledevicemodel"] = MobileDeviceModel;
            BusinessObject["profileid"] = ProfileId;
            BusinessObject["tokenexpireon"] = TokenExpireOn;
            BusinessObject["useragent"] = UserAgent;
            BusinessObject[WebsiteUserAccessAudit.PrimaryFieldName] = UserIPAddress;
            BusinessObject["websiteid"] = WebsiteId;
            BusinessObject["websitesecurityprofileid"] = WebsiteSecurityProfileId;
            BusinessObject["websiteuserid"] = WebsiteUserId;
            // The key is written only when DataId is not empty, so an entry that is not yet saved
            // produces a record without a key.
            if (this.DataId != Guid.Empty)
            {
                BusinessObject[WebsiteUserAccessAudit.DatabasePrimaryKeyName] = this.DataId;
            }
            // The as operator returns null if T is not a type WebsiteUserAccessAuditRecord
            // converts to by reference.
            return BusinessObject as T;
        }
    }
}
