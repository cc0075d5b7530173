using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Website sitemap
    /// </summary>
    [DataContract]
    public class WebsiteSitemap : CachedInstance, ICacheData
    {
        #region Consts
        public const string DatabaseTableName = "websitesitemap";
        public const string DatabasePrimaryKeyName = "websitesitemapid";

        public const string PrimaryFieldName = "name";
        #endregion

        #region ICachedData required properties
        /// <summary>
        /// cache group id (primary)
        /// </summary>
        public Guid CacheGroupId1
        {
            get
            {
                // Throws when WebsiteId is null; sitemaps are cached per website.
                return this.WebsiteId.Value;
            }
        }

        /// <summary>
        /// store by name?
        /// </summary>
        public bool StoreByName
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// store by group id (primary)?
        /// </summary>
        public bool StoreByGroupId1
        {
            get { return true; }
        }

        /// <summary>
        /// store by group id (secondary)?
        /// </summary>
        public bool StoreByGroupId2
        {
            get { return false; }
        }

        /// <summary>
        /// cache group id (secondary)
        /// </summary>
        public Guid CacheGroupId2
        {
            get
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// group id (primary) field name
        /// </summary>
        public string GroupId1Field
        {
            get
            {
                return "WebsiteId";
            }
        }

        /// <summary>
        /// grousp id (secondary) field name
        /// </summary>
        public string GroupId2Field
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// cache name field name
        /// </summary>
        public string CacheNameField
        {
            get
            {
                return "";
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initialise
        /// </summary>
        public WebsiteSitemap() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Overrides
        /// <summary>Retrieve single query
        /// </summary>
        /// <param name="id"></param>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, WebsiteSitemapRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>Retrieve multiple query
        /// </summary>
        /// <param name="includeInactive"></param>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // includeInactive is ignored; sitemaps for all websites come back.
            return new DataQuery(DatabaseTableName, WebsiteSitemapRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        /// <summary>Set value by field name
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        internal override void SetValue(string field, object value)
        {
            // Null values leave the property unchanged.
            if (value == null) { return; }
            // Field names are matched in lower case.
            switch (field.ToLower())
            {
                case PrimaryFieldName:
                    this.Name = (string)value; break;
                case "sitemapjson":
                    this.SitemapJson = (string)value; break;
                case "typeid":
                    // Must be a boxed int; other numeric types throw on unboxing.
                    this.TypeId = (Int32?)value; break;
                case "websiteid":
                    this.WebsiteId = ToGuid(value); break;
                case DatabasePrimaryKeyName:
                    // Throws if the key cannot be converted to a Guid.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>To business data record
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var data = new WebsiteSitemapRecord();
            data[PrimaryFieldName] = this.Name;
            data["sitemapjson"] = this.SitemapJson;
            data["typeid"] = this.TypeId;
            data["websiteid"] = this.WebsiteId;
            // Omits the key for a new record with an empty DataId.
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            return data as T;
        }
        #endregion

        #region DataContract Properties
        /// <summary>Name
        /// </summary>
        /// <remarks>Data type: Single Line Text (max length = 100)</remarks>
        [DataMember]
        public String Name { get; set; }

        /// <summary>Sitemap (json)
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String SitemapJson { get; set; }

        /// <summary>Type
        /// </summary>
        [DataMember]
        public Int32? TypeId { get; set; }

        /// <summary>Website
        /// </summary>
        [DataMember]
        public Guid? WebsiteId { get; set; }
        #endregion
    }
}
