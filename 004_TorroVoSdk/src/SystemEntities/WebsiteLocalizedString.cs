/*
 * Maps one row of the websitelocalizedstring table to a cached object and back again, in the same
 * way as Website. SetValue fills Name, SimpleText, TranslationsJson and WebsiteId from lowercase
 * column names. ToBusinessData writes them into a WebsiteLocalizedStringRecord. Translations
 * lazily parses TranslationsJson into a list that is kept on the instance.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using _Json = TorroVo.Sdk.SystemEntities.Json;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    public class WebsiteLocalizedString : CachedInstance, ICacheData
    {
        /// <summary>
        /// Cache group 1 is the owning website's id, and StoreByGroupId1 is true, so these strings
        /// are stored by WebsiteId. A null WebsiteId gives Guid.Empty.
        /// </summary>
        public Guid CacheGroupId1
        {
            get { return WebsiteId.GetValueOrDefault(); }
        }

        public bool StoreByName
        {
            get { return false; }
        }

        public bool StoreByGroupId1
        {
            get { return true; }
        }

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
            get { return ""; }
        }

        public string GroupId2Field
        {
            get { return ""; }
        }

        public string CacheNameField
        {
            get { return ""; }
        }

        /// <summary>
        /// Null until Translations is first read. After that, TranslationsJson is not read again
        /// unless the setter is given null.
        /// </summary>
        private List<_Json.TranslationJson> _Translations = null;

        public List<_Json.TranslationJson> Translations
        {
            get
            {
                // Parsed once on first read. An empty or missing TranslationsJson instead leaves
                // an empty list cached, and that list hides any JSON set afterwards.
                if (this._Translations == null && this.TranslationsJson.IsNotEmpty())
                {
                    this._Translations = JsonSerializer.Deserialize<List<_Json.TranslationJson>>(this.TranslationsJson);
                }

                if (this._Translations == null)
                {
                    _Translations = new List<_Json.TranslationJson>();
                }

                return this._Translations;
            }
            set
            {
                this._Translations = value;
            }
        }

        /// <summary>
        /// These stay lowercase because SetValue matches them against the lowercased field name.
        /// </summary>
        public const string DatabaseTableName = "websitelocalizedstring";
        public const string DatabasePrimaryKeyName = "websitelocalizedstringid";
        public const string PrimaryFieldName = "name";

        public WebsiteLocalizedString() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [DataMember()] public string Name { get; set; }
        [DataMember()] public string SimpleText { get; set; }
        [DataMember()] public string TranslationsJson { get; set; }
        /// <summary>
        /// This is the owning website's id, and it also feeds CacheGroupId1.
        /// </summary>
        [DataMember()] public Guid? WebsiteId { get; set; }

        /// <summary>
        /// Looks up one row by websitelocalizedstringid, selecting the columns
        /// WebsiteLocalizedStringRecord.GetFieldNames lists.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(WebsiteLocalizedString.DatabaseTableName, WebsiteLocalizedStringRecord.GetFieldNames())
            {
                PrimaryKeyName = WebsiteLocalizedString.DatabasePrimaryKeyName,
                Filter = new DataFilter(Sdk.Enums.LogicalOperator.And)
            };
            query.AddThisTableCondition(WebsiteLocalizedString.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Inactive rows are returned only when includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(WebsiteLocalizedString.DatabaseTableName, WebsiteLocalizedStringRecord.GetFieldNames())
            {
                PrimaryKeyName = WebsiteLocalizedString.DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // A null value is skipped, so existing values stay. Unknown field names fall to
            // default and are ignored.
            if (value == null) { return; }

            switch (field.ToLower())
            {
                case WebsiteLocalizedString.PrimaryFieldName: this.Name = (string)value; break;
                case "simpletext": this.SimpleText = (string)value; break;
                case "translationsjson": this.TranslationsJson = (string)value; break;
                case "websiteid": this.WebsiteId = this.ToGuid(value); break;
                // Sets both DataId and Id from the key. The .Value requires ToGuid to return a
                // Guid here.
                case WebsiteLocalizedString.DatabasePrimaryKeyName: this.DataId = this.ToGuid(value).Value; this.Id = this.DataId; break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The record gets TranslationsJson, not the Translations list, so a list that has been
        /// assigned or edited is not written.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            WebsiteLocalizedStringRecord businessEntity = new WebsiteLocalizedStringRecord();
            businessEntity[WebsiteLocalizedString.PrimaryFieldName] = this.Name;
            businessEntity["simpletext"] = this.SimpleText;
            businessEntity["translationsjson"] = this.TranslationsJson;
            businessEntity["websiteid"] = this.WebsiteId;

            // The key entry is left out when DataId is still Guid.Empty.
            if (this.DataId != Guid.Empty)
            {
                businessEntity[WebsiteLocalizedString.DatabasePrimaryKeyName] = this.DataId;
            }

            return businessEntity as T;
        }
    }
}
