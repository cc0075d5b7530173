using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.SystemEntities.Json;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Helpers;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Website record type - used by multiple portals
    /// </summary>
    [DataContract]
    public class WebsitePage : CachedInstance, ICacheData
    {
        #region Consts
        public const string DatabaseTableName = "websitepage";
        public const string DatabasePrimaryKeyName = "websitepageid";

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
                // Throws when WebsiteId is null; pages are cached per website.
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

        #region Public Properties
        /// <summary>
        /// Parsed lazily from FilesJson and then kept, so changes to FilesJson after the first read
        /// are not seen here.
        /// </summary>
        private List<WebsitePageFileJson> _Files;

        public List<WebsitePageFileJson> Files
        {
            get
            {
                // Deserializes only on the first read, and only when there is JSON to read.
                if(this._Files == null && this.FilesJson.IsNotEmpty())
                {
                    this._Files = JsonSerializer.Deserialize<List<WebsitePageFileJson>>(this.FilesJson);
                }
                // Covers empty FilesJson and JSON that parses to null, so callers always get a
                // list, never null.
                if(this._Files == null)
                {
                    this._Files = new List<WebsitePageFileJson>();
                }
                return this._Files;
            }
            // Setting Files does not write FilesJson back; ToBusinessData stores FilesJson only,
            // so list changes are lost unless FilesJson is updated too.
            set { this._Files = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initialise
        /// </summary>
        public WebsitePage() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Overrides
        /// <summary>Retrieve single query
        /// </summary>
        /// <param name="id"></param>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, WebsitePageRecord.GetFieldNames())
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
            // includeInactive is ignored; all pages across every website are returned.
            return new DataQuery(DatabaseTableName, WebsitePageRecord.GetFieldNames())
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
            // Null values leave the current property value in place.
            if (value == null) { return; }
            // Field names are compared lower-case; the case labels must stay lower-case.
            switch (field.ToLower())
            {
                case "displayheadertitle":
                    this.DisplayHeaderTitle = (Boolean?)value; break;
                case "filesjson":
                    this.FilesJson = (string)value; break;
                case "headertextid":
                    this.HeaderTextId = ToGuid(value); break;
                case "issecure":
                    this.IsSecure = (Boolean?)value; break;
                case "layoutjson":
                    this.LayoutJson = (string)value; break;
                case PrimaryFieldName:
                    this.Name = (string)value; break;
                case "parentpageid":
                    this.ParentPageId = ToGuid(value); break;
                case "sitemaporbreadcrumbtextid":
                    this.SitemapOrBreadCrumbTextId = ToGuid(value); break;
                case "websiteid":
                    this.WebsiteId = ToGuid(value); break;
                case "widgetscriptfiles":
                    this.WidgetScriptFiles = (string)value; break;
                case "widgetstylesheets":
                    this.WidgetStyleSheets = (string)value; break;
                case DatabasePrimaryKeyName:
                    // Throws when the key value cannot be converted to a Guid.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>To business data record
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var data = new WebsitePageRecord();
            data["displayheadertitle"] = this.DisplayHeaderTitle;
            // The raw JSON string is what gets stored; the Files list is not serialized here.
            data["filesjson"] = this.FilesJson;
            data["headertextid"] = this.HeaderTextId;
            data["issecure"] = this.IsSecure;
            data["layoutjson"] = this.LayoutJson;
            data[PrimaryFieldName] = this.Name;
            data["parentpageid"] = this.ParentPageId;
            data["sitemaporbreadcrumbtextid"] = this.SitemapOrBreadCrumbTextId;
            data["websiteid"] = this.WebsiteId;
            data["widgetscriptfiles"] = this.WidgetScriptFiles;
            data["widgetstylesheets"] = this.WidgetStyleSheets;
            // Leaves out the key for a new record whose DataId is empty.
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            return data as T;
        }
        #endregion

        #region DataContract Properties
        /// <summary>Display Header Title on Publish?
        /// </summary>
        [DataMember]
        public Boolean? DisplayHeaderTitle { get; set; }

        /// <summary>Filter Files (Json)
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String FilesJson { get; set; }

        /// <summary>Header Text
        /// </summary>
        /// <remarks>Data type: Entity Reference (Website Content)</remarks>
        [DataMember]
        public Guid? HeaderTextId { get; set; }

        /// <summary>Is Secure?
        /// </summary>
        [DataMember]
        public Boolean? IsSecure { get; set; }

        /// <summary>Layout (Json)
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String LayoutJson { get; set; }

        /// <summary>Name
        /// </summary>
        /// <remarks>Data type: Single Line Text (max length = 100)</remarks>
        [DataMember]
        public String Name { get; set; }

        /// <summary>Parent Page
        /// </summary>
        /// <remarks>Data type: Entity Reference (Page)</remarks>
        [DataMember]
        public Guid? ParentPageId { get; set; }

        /// <summary>Sitemap or Breadcrumb Text
        /// </summary>
        /// <remarks>Data type: Entity Reference (Sitemap Text)</remarks>
        [DataMember]
        public Guid? SitemapOrBreadCrumbTextId { get; set; }

        /// <summary>Website
        /// </summary>
        [DataMember]
        public Guid? WebsiteId { get; set; }

        /// <summary>Widget Scripts
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String WidgetScriptFiles { get; set; }

        /// <summary>Widget Stylesheets
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String WidgetStyleSheets { get; set; }
        #endregion
    }
}
