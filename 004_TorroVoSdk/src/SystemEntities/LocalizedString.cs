/*
 * Holds one localizedstring row as plain properties rather than a field store. SetValue fills them
 * from column name and value pairs, and ToBusinessData copies them back into a
 * LocalizedStringRecord keyed by LocalizedStringProperties names. The query methods build
 * DataQuery objects over two column lists: GetFields for single-row and cache loads, and
 * GetAllFields, which adds audit columns, for request-driven retrieval. RetrieveById and
 * RetrieveAll run these queries through the platform DbContext for caching, and the ICacheData
 * members describe that cache as keyed by name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities.Json;

using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Helpers;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// DataContractSerializer writes only the DataMember members. Json.NET follows the same opt-in
    /// and also picks up the JsonProperty members ContainTranslations and TranslationsJson.
    /// Translations has neither attribute, so only the JSON string is written, never the parsed
    /// list.
    /// </summary>
    [DataContract]
    [Serializable]
    public class LocalizedString : MetadataBase, ICacheData
    {
        public const string DatabaseTableName = "localizedstring";
        public const string DatabasePrimaryKeyName = "localizedstringid";

        #region Properties

        #region Local
        [DataMember]
        public string Name { get; set; }                // 450
        [DataMember]
        public string SimpleText { get; set; }          // 4000
        [DataMember]
        public Guid? ObjectId { get; set; }
        [DataMember]
        public string ObjectTableName { get; set; }     // 128
        [DataMember]
        public string ObjectFieldName { get; set; }     // 128
        [DataMember]
        public bool? AvailableInMobile { get; set; }
        [JsonProperty]
        [XmlIgnore]
        public bool? ContainTranslations { get; set; }

        /// <summary>
        /// Parsed copy of TranslationsJson, built on the first read of Translations. Once set it is
        /// not rebuilt, so assigning TranslationsJson afterwards leaves Translations returning the
        /// earlier list.
        /// </summary>
        private List<TranslationJson> _Translations;
        [DataMember]
        public bool? Inactive { get; set; }
        [JsonProperty]
        [XmlIgnore]
        public string TranslationsJson { get; set; }



        /// <summary>
        /// Parses TranslationsJson once when it is non-empty, otherwise creates an empty list, and
        /// returns the same instance on every later read. Edits to that list stay in memory only,
        /// because ToBusinessData writes TranslationsJson, not this list.
        /// </summary>
        public List<TranslationJson> Translations
        {
            get
            {
                if (_Translations == null && TranslationsJson.IsNotEmpty())
                {
                    _Translations = LorvoVia.Foundation.Helpers.JsonSerializer.Deserialize<List<TranslationJson>>(TranslationsJson);
                }

                if (_Translations == null)
                {
                    _Translations = new List<TranslationJson>();
                }
                return _Translations;
            }
        }

        /// <summary>
        /// These ShouldSerialize methods let XmlSerializer and Json.NET drop a null nullable value.
        /// ContainTranslations is XmlIgnore, so its method matters only for Json.NET.
        /// </summary>
        public bool ShouldSerializeObjectId()
        {
            return ObjectId.HasValue;
        }

        public bool ShouldSerializeAvailableInMobile()
        {
            return AvailableInMobile.HasValue;
        }

        public bool ShouldSerializeContainTranslations()
        {
            return ContainTranslations.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        #endregion
        #endregion

        #region Constructors
        public LocalizedString() : base(LocalizedStringProperties.DatabaseTableName, LocalizedStringProperties.DatabasePrimaryKeyName) { }
        #endregion

        #region Custom Code

        #region Private Functions

        #endregion

        #region Overrides      
        /// <summary>
        /// Field names are lowercased before matching, so "Name" and "name" both set Name. A null
        /// value returns early and keeps the current property value. Columns with no case, such as
        /// createdby or modifiedon from GetAllFields, are dropped. The direct casts need the exact
        /// runtime type, so a non-string for a text column or a non-bool for a flag throws
        /// InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }

            switch (field.ToLower())
            {
                case "name":
                    Name = (string)value;
                    break;
                case "simpletext":
                    SimpleText = (string)value;
                    break;
                case "objectid":
                    ObjectId = ToGuid(value);
                    break;
                case "objecttablename":
                    ObjectTableName = (string)value;
                    break;
                case "objectfieldname":
                    ObjectFieldName = (string)value;
                    break;
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "availableinmobile":
                    AvailableInMobile = (bool?)value;
                    break;
                case "containtranslations":
                    ContainTranslations = (bool?)value;
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "translationsjson":
                    TranslationsJson = (string)value;
                    break;
                // The key column fills both DataId and Id, and .Value throws if ToGuid yields
                // null.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Answers only the two reference Guid columns; any other name, the primary key included,
        /// gives null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "objectid":
                    return ObjectId;
                case "originatingproductid":
                    return OriginatingProductId;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Copies every property, nulls included, but adds the key only when DataId is non-empty.
        /// The as cast returns null when T is not compatible with LocalizedStringRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new LocalizedStringRecord();
            record[LocalizedStringProperties.Name] = Name;                      // string
            record[LocalizedStringProperties.SimpleText] = SimpleText;          // string
            record[LocalizedStringProperties.ObjectId] = ObjectId;              // guid?
            record[LocalizedStringProperties.ObjectTableName] = ObjectTableName;    // string
            record[LocalizedStringProperties.ObjectFieldName] = ObjectFieldName;    // string
            record[LocalizedStringProperties.OriginatingProductId] = OriginatingProductId;  // guid?
            record[LocalizedStringProperties.AvailableInMobile] = AvailableInMobile;    // bool?
            record[LocalizedStringProperties.ContainTranslations] = ContainTranslations;    // bool?
            // LocalizedStringProperties has no Inactive entry, so the column name is written out
            // here and in both field lists.
            record["inactive"] = Inactive;              // bool?
            record[LocalizedStringProperties.TranslationsJson] = TranslationsJson;  // string

            if (DataId != Guid.Empty)
                record[LocalizedStringProperties.DatabasePrimaryKeyName] = DataId;
            return record as T;
        }

        #region Retrieve By Id (Query)
        /// <summary>
        /// Builds a single AND condition on the key over the GetFields columns, with no joins,
        /// order or audit columns.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(LocalizedStringProperties.DatabaseTableName, GetFields());
            query.PrimaryKeyName = LocalizedStringProperties.DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            query.AddThisTableCondition(LocalizedStringProperties.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }
        private string[] GetFields()
        {
            return new[] {
              LocalizedStringProperties.DatabasePrimaryKeyName, // Guid
              LocalizedStringProperties.AvailableInMobile,      // bool?
              LocalizedStringProperties.ContainTranslations,    // bool?
              "inactive",                                       // bool?
              LocalizedStringProperties.Name,                   // string:  450
              LocalizedStringProperties.ObjectFieldName,        // string:  128
              LocalizedStringProperties.ObjectId,               // Guid?
              LocalizedStringProperties.ObjectTableName,        // string:  128
              LocalizedStringProperties.OriginatingProductId,   // Guid?
              LocalizedStringProperties.SimpleText,             // string:  4000
              LocalizedStringProperties.TranslationsJson        // string:  
            };
        }
        #endregion

        #region Retrieve Multiple (Query)
        /// <summary>
        /// With includeInactive false, only rows whose inactive column equals false are selected.
        /// RetrieveAll passes true, so the cache holds inactive strings too.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(Boolean includeInactive)
        {
            var query = new DataQuery(LocalizedStringProperties.DatabaseTableName, GetFields());
            query.PrimaryKeyName = LocalizedStringProperties.DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            if (!includeInactive)
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }
        /// <summary>
        /// importMode drops only the created-by and modified-by name fields and joins; the product
        /// name join stays. Orders start with name ascending, but any SortOptions clear that before
        /// the key is appended. With no options the order is name, then localizedstringid; with
        /// [simpletext descending] it is simpletext descending, then localizedstringid. UsePaging
        /// with a null PageNumber or RecordsPerPage throws on .Value.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, Boolean importMode)
        {
            var query = new DataQuery(LocalizedStringProperties.DatabaseTableName, GetAllFields());
            query.PrimaryKeyName = LocalizedStringProperties.DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            if (request.IncludeFormattedData == true)
            {
                // Each DataField names the alias of a relationship added below
                // (systemusercreatedby, systemusermodifiedby, productoriginatingproductid), so a
                // field and its join must stay under the same importMode test.
                if (!importMode)
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                if (!importMode)
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", LocalizedStringProperties.OriginatingProductIdName));
                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("product", "productid", LocalizedStringProperties.OriginatingProductId, JoinOperator.LeftJoin, "productoriginatingproductid", false);
            }
            query.AddThisTableOrder(LocalizedStringProperties.Name, SortOrder.Ascending);
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
            // A non-empty SearchBy adds an OR group under the AND root, so a row matches when
            // either Name or SimpleText is like the search text.
            if (request.SearchBy.IsNotEmpty())
            {
                DataFilter searchFilter = query.Filter.AddFilter(LogicalOperator.Or);
                searchFilter.AddCondition(query.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
                searchFilter.AddCondition(query.TableAlias, "SimpleText", ConditionOperatorType.Like, request.SearchBy);
            }

            return query;
        }
        /// <summary>
        /// Adds the four audit columns to the GetFields set. SetValue has no case for them, so they
        /// do not reach this class's properties.
        /// </summary>
        private string[] GetAllFields()
        {
            return new[] {
              LocalizedStringProperties.AvailableInMobile,      // bool?
              LocalizedStringProperties.ContainTranslations,    // bool?
              "createdby",                                      // Guid
              "createdon",                                      // DateTime?
              "inactive",                                       // bool?
              LocalizedStringProperties.DatabasePrimaryKeyName, // Guid
              "modifiedby",                                     // Guid
              "modifiedon",                                     // DateTime?
              LocalizedStringProperties.Name,                   // string:  450
              LocalizedStringProperties.ObjectFieldName,        // string:  128
              LocalizedStringProperties.ObjectId,               // Guid?
              LocalizedStringProperties.ObjectTableName,        // string:  128
              LocalizedStringProperties.OriginatingProductId,   // Guid?
              LocalizedStringProperties.SimpleText,             // string:  4000
              LocalizedStringProperties.TranslationsJson        // string:  
            };
        }
        #endregion
        #endregion

        #region Manager Functions
        // USAGE: Defines the function to request the data as a MetadataBase

        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            // Uses the GetFields query, so the cached object has no joined names.
            return platformManager.DbContext.RetrieveFirstForCache<LocalizedString>(RetrieveByIdQuery(id));
        }
        /// <summary>
        /// Loads every row, inactive ones included, and copies the results into a new list of the
        /// base type for the cache.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var cachedData = new List<MetadataBase>();
            cachedData.AddRange(platformManager.DbContext.RetrieveMultipleForCache<LocalizedString>(RetrieveMultipleQuery(true)));
            return cachedData;
        }
        #endregion

        #region Serialization
        /// <summary>
        /// DataContractSerializer skips the constructor, so the table and key names are restored
        /// here before members are filled.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion

        #endregion

        #region Interface ICacheData
        /// <summary>
        /// These members tell the cache to key entries by the name column only. Both group flags
        /// are false, and the group ids and field names are left empty.
        /// </summary>
        public bool StoreByName { get { return true; } }
        public bool StoreByGroupId1 { get { return false; } }
        public bool StoreByGroupId2 { get { return false; } }
        public Guid CacheGroupId1 { get { return Guid.Empty; } }

        public Guid CacheGroupId2 { get { return Guid.Empty; } }

        public string GroupId1Field { get { return ""; } }
        public string GroupId2Field { get { return ""; } }
        public string CacheNameField { get { return LocalizedStringProperties.Name; } }
        #endregion

        #region DataView Definition
        /// <summary>
        /// Builds a new view on every read: Name and Simple Text columns at width 400 each,
        /// followed by the standard columns from AddStandardColumns.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                PublishedDataView dv = new PublishedDataView();
                dv.DefaultView = true;
                dv.AddColumn(LocalizedStringProperties.Name, "Name", 400, 1, true, DataType.Unknown);
                dv.AddColumn(LocalizedStringProperties.SimpleText, "Simple Text", 400, 3, false, DataType.Unknown);
                dv.AddStandardColumns();
                return dv;
            }
        }
        #endregion
    }
}
