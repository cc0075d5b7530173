/*
 * Maps rows of the websitesplashscreenitem table, one page entry of a splash screen, to a
 * cacheable object and back. The query builders return the DataQuery that loads one row by key, or
 * all rows with inactive ones left out unless requested. SetValue fills one property from a column
 * name and value, converting Guid columns with ToGuid and unboxing the others, and ToBusinessData
 * copies every property into a new WebsiteSplashScreenItemRecord. The cache groups items under
 * their parent splash screen instead of the website.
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
    public class WebsiteSplashScreenItem : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "websitesplashscreenitem";
        public const string DatabasePrimaryKeyName = "websitesplashscreenitemid";
        public const string PrimaryFieldName = "pageurl";

        /// <summary>
        /// Name returns PageUrl, but StoreByName is false, so the cache does not store items by
        /// name.
        /// </summary>
        public string Name => this.PageUrl;
        /// <summary>
        /// Items are grouped by their parent screen. WebsiteSplashScreenId must be set before this
        /// is read, because .Value on a null Guid? throws.
        /// </summary>
        public Guid CacheGroupId1 => this.WebsiteSplashScreenId.Value;
        public bool StoreByName => false;
        public bool StoreByGroupId1 => true;
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "WebsiteSplashScreenId";
        public string GroupId2Field => "";
        public string CacheNameField => "";

        public WebsiteSplashScreenItem() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Public Properties
        [DataMember()]
        public Guid? DescriptionId { get; set; }

        [DataMember()]
        public Guid? DisplayNameId { get; set; }

        [DataMember()]
        public int? Order { get; set; }

        [DataMember()]
        public string PageUrl { get; set; }

        [DataMember()]
        public Guid? PageUrlTextId { get; set; }

        [DataMember()]
        public bool? Visible { get; set; }

        [DataMember()]
        public Guid? WebsiteId { get; set; }

        [DataMember()]
        public Guid? WebsitePageId { get; set; }

        [DataMember()]
        public Guid? WebsiteResourceId { get; set; }

        [DataMember()]
        public Guid? WebsiteSplashScreenId { get; set; }
        #endregion

        #region internal Methods
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var dataQuery = new DataQuery(DatabaseTableName, WebsiteSplashScreenItemRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.IsEqualTo, id);
            return dataQuery;
        }

        /// <summary>
        /// When includeInactive is false, the condition inactive = false is added. Unlike
        /// RetrieveByIdQuery, no And filter object is created first.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var dataQuery = new DataQuery(DatabaseTableName, WebsiteSplashScreenItemRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.IsEqualTo, false);
            return dataQuery;
        }

        /// <summary>
        /// A null value returns early, so a null column never clears a property set before. The
        /// field name is lowercased before matching, and names with no case are ignored. The Guid
        /// columns go through ToGuid, and the other columns are cast directly.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }
            switch (field.ToLower())
            {
                case "descriptionid":
                    this.DescriptionId = ToGuid(value);
                    break;
                case "displaynameid":
                    this.DisplayNameId = ToGuid(value);
                    break;
                // Unboxing to int? works only if the value is a boxed int. A boxed long or decimal
                // throws InvalidCastException.
                case "order":
                    this.Order = (int?)value;
                    break;
                case WebsiteSplashScreenItem.PrimaryFieldName:
                    this.PageUrl = (string)value;
                    break;
                case "pageurltextid":
                    this.PageUrlTextId = ToGuid(value);
                    break;
                // Visible must arrive as a boxed bool for this cast to succeed.
                case "visible":
                    this.Visible = (bool?)value;
                    break;
                case "websiteid":
                    this.WebsiteId = ToGuid(value);
                    break;
                case "websitepageid":
                    this.WebsitePageId = ToGuid(value);
                    break;
                case "websiteresourceid":
                    this.WebsiteResourceId = ToGuid(value);
                    break;
                case "websitesplashscreenid":
                    this.WebsiteSplashScreenId = ToGuid(value);
                    break;
                // The primary key sets both DataId and Id. ToGuid's result is read with .Value, so
                // the value must convert to a Guid.
                case WebsiteSplashScreenItem.DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Every property is written to the record, including nulls, so the record has each column
        /// set whether or not it holds a value.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            WebsiteSplashScreenItemRecord BusinessObject = new WebsiteSplashScreenItemRecord();
            BusinessObject["descriptionid"] = DescriptionId;
            BusinessObject["displaynameid"] = DisplayNameId;
            BusinessObject["order"] = Order;
            BusinessObject[WebsiteSplashScreenItem.PrimaryFieldName] = PageUrl;
            BusinessObject["pageurltextid"] = PageUrlTextId;
            BusinessObject["visible"] = Visible;
            BusinessObject["websiteid"] = WebsiteId;
            BusinessObject["websitepageid"] = WebsitePageId;
            BusinessObject["websiteresourceid"] = WebsiteResourceId;
            BusinessObject["websitesplashscreenid"] = WebsiteSplashScreenId;
            // The key is written only for a non-empty DataId, so an item not yet saved has no key
            // in the record. The as operator gives null if T is not reference-compatible with
            // WebsiteSplashScreenItemRecord.
            if (this.DataId != Guid.Empty)
            {
                BusinessObject[WebsiteSplashScreenItem.DatabasePrimaryKeyName] = this.DataId;
            }
            return BusinessObject as T;
        }
        #endregion
    }
}
