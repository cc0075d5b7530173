/*
 * DataFormBanner maps one row of the dataformbanner table onto a cacheable metadata object.
 * Database values arrive one column at a time through SetValue, and ToBusinessData copies the
 * properties back into a DataFormBannerRecord keyed by column name. RetrieveById and RetrieveAll
 * build their queries with RetrieveByIdQuery and RetrieveMultipleQuery(true) and pass them to the
 * DbContext cache loaders. The request-based RetrieveMultipleQuery builds a sorted, optionally
 * paged and searched list query. Icons parses IconsJson on first read into a list ordered by
 * display order and keeps it.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using System;
using System.Collections.Generic;
using System.Linq;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.SystemEntities.Json;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class DataFormBanner : MetadataBase, ICacheData
    {
        public const string DatabaseTableName = "dataformbanner";
        public const string DatabasePrimaryKeyName = "dataformbannerid";
        /// <summary>
        /// Holds the parsed Icons list. It stays null until Icons is first read and is never reset,
        /// so later changes to IconsJson do not reach it.
        /// </summary>
        private List<BannerIconJson> _Icons;
        /// <summary>
        /// Columns read for single-record and cache loads: the key plus the data columns, without
        /// the audit, import and legacy columns that GetAllFields adds.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName,
                "bannerdefinition",
                "dataquerydefinition",
                "iconsjson",
                "inactive",
                "mobilebannerdefinition",
                "name",
                "originatingproductid",
                "validforexport"
            };
        }

        /// <summary>
        /// Full column list for the request-based list query. It adds the created/modified audit
        /// columns, both import sequences and legacyid to what GetFields reads.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
                "bannerdefinition",
                "createdby",
                "createdon",
                DatabasePrimaryKeyName,
                "dataquerydefinition",
                "iconsjson",
                "importcreatesequence",
                "importupdatesequence",
                "inactive",
                "legacyid",
                "mobilebannerdefinition",
                "modifiedby",
                "modifiedon",
                "name",
                "originatingproductid",
                "validforexport"
            };
        }

        /// <summary>
        /// Passes the table and key names to MetadataBase. DataContractSerializer does not run
        /// constructors, so OnDeserializing sets the same two names again.
        /// </summary>
        public DataFormBanner() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string BannerDefinition { get; set; }

        [DataMember]
        public string DataQueryDefinition { get; set; }

        [DataMember]
        public bool? ValidForExport { get; set; }

        /// <summary>
        /// Json.NET and XmlSerializer call a ShouldSerializeX method to decide whether to write X,
        /// so a null ValidForExport is left out instead of being written as null.
        /// </summary>
        public bool ShouldSerializeValidForExport()
        {
            return ValidForExport.HasValue;
        }

        [DataMember]
        public string mobilebannerdefinition { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        /// <summary>
        /// IconsJson has no DataMember, so the data contract serializer skips it. Json.NET writes
        /// it, and XmlSerializer ignores it.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string IconsJson { get; set; }

        /// <summary>
        /// Field names are matched case-insensitively. A null value returns at once, which leaves
        /// the property at its current value rather than clearing it. Each cast needs the boxed
        /// type to match; for example, a boxed int given for validforexport throws
        /// InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, Object value)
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
                case "bannerdefinition":
                    BannerDefinition = (string)value;
                    break;
                case "dataquerydefinition":
                    DataQueryDefinition = (string)value;
                    break;
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "validforexport":
                    ValidForExport = (bool?)value;
                    break;
                case "mobilebannerdefinition":
                    this.mobilebannerdefinition = (string)value;
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "iconsjson":
                    IconsJson = (string)value;
                    break;
                // ToGuid(...).Value throws if the key converts to null. Id is kept equal to
                // DataId.
                case DatabasePrimaryKeyName:
                    DataId = (ToGuid(value)).Value;
                    Id = DataId;
                    break;
                default: break;
            }
        }
        /// <summary>
        /// originatingproductid is the only lookup column here; any other name yields null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            if (fieldName.ToLower() == "originatingproductid")
            {
                return OriginatingProductId;
            }
            return default(Guid?);
        }
        /// <summary>
        /// Every property is written, nulls included. An empty DataId leaves the key out, so an
        /// unsaved banner produces a record with no key. If T is not compatible with
        /// DataFormBannerRecord, the as-cast returns null.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            DataFormBannerRecord data = new DataFormBannerRecord();
            data["name"] = Name;
            data["bannerdefinition"] = BannerDefinition;
            data["dataquerydefinition"] = DataQueryDefinition;
            data["originatingproductid"] = OriginatingProductId;
            data["validforexport"] = ValidForExport;
            data["mobilebannerdefinition"] = this.mobilebannerdefinition;
            data["inactive"] = Inactive;
            data["iconsjson"] = IconsJson;

            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            return data as T;
        }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Inactive banners are left out unless includeInactive is true. The cache load in
        /// RetrieveAll passes true, so it gets every banner.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            if (!includeInactive)
                query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);

            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

            // The left join keeps banners that have no originating product. It returns the product
            // name under the alias originatingproductid_cwname.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
            }

            // Name ascending is only the default, because any SortOptions on the request clear and
            // replace it.
            query.AddThisTableOrder("name", LorvoVia.Foundation.Enums.SortOrder.Ascending);

            if (request.UsePaging)
            {
                // With UsePaging set, a null PageNumber or RecordsPerPage throws
                // InvalidOperationException from .Value.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The key is appended after whichever orders apply. This gives equal names a fixed
            // order, so paged results do not repeat or skip rows between pages.
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

            if (request.SearchBy.IsNotEmpty())
            {
                // The search is a begins-with match on Name, placed in an Or group inside the And
                // filter.
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", LorvoVia.Foundation.Enums.ConditionOperatorType.BeginsWith, request.SearchBy);
            }

            return query;
        }

        /// <summary>
        /// Uses the same column set and key filter as RetrieveByIdQuery.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<DataFormBanner>(RetrieveByIdQuery(id));
        }
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> records = new List<MetadataBase>();
            records.AddRange(platformManager.DbContext.RetrieveMultipleForCache<DataFormBanner>(RetrieveMultipleQuery(true)));
            return records;
        }
        /// <summary>
        /// This restores the names that the constructor would set, because deserialization does not
        /// run the constructor.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        /// <summary>
        /// The ICacheData members turn off caching by name and by either group, returning false,
        /// Guid.Empty or empty field names.
        /// </summary>
        public bool StoreByName
        {
            get
            {
                return false;
            }
        }

        public bool StoreByGroupId1
        {
            get
            {
                return false;
            }
        }

        public bool StoreByGroupId2
        {
            get
            {
                return false;
            }
        }

        public Guid CacheGroupId1
        {
            get
            {
                return Guid.Empty;
            }
        }

        public Guid CacheGroupId2
        {
            get
            {
                return Guid.Empty;
            }
        }

        public string GroupId1Field
        {
            get
            {
                return "";
            }
        }

        public string GroupId2Field
        {
            get
            {
                return "";
            }
        }

        public string CacheNameField
        {
            get
            {
                return "";
            }
        }
        public static PublishedDataView DataView
        {
            get
            {
                // Defines the default list view: a Name column 250 wide, followed by the standard
                // columns.
                PublishedDataView view = new PublishedDataView() { DefaultView = true };
                view.AddColumn(DataFormBannerProperties.Name, "Name", 250, 1, true, DataType.Unknown);
                view.AddStandardColumns();
                return view;
            }
        }
        public List<BannerIconJson> Icons
        {
            get
            {
                if (this._Icons == null && this.IconsJson.IsNotEmpty())
                {
                    // The JSON is parsed only when nothing is cached yet and IconsJson is
                    // non-empty. A null DisplayOrder sorts as 0, and OrderBy is stable. For
                    // example, orders 2, null, 1 come out as null, 1, 2.
                    this._Icons = LorvoVia.Foundation.Helpers.JsonSerializer.Deserialize<List<BannerIconJson>>(this.IconsJson).OrderBy(x => x.DisplayOrder.GetValueOrDefault()).ToList();
                }
                if (this._Icons == null)
                {
                    // With no JSON, an empty list is cached. Callers never get null, and IconsJson
                    // set after this read is not parsed.
                    this._Icons = new List<BannerIconJson>();
                }
                return this._Icons;
            }
        }
    }
}
