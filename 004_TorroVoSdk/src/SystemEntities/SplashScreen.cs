/*
 * Holds a splashscreen metadata row as plain properties, filled column by column through SetValue
 * and copied into a SplashScreenRecord when business-data form is needed. Query builders supply a
 * by-id query, an all-rows query for loading the cache, and a request-based list query with
 * optional left joins for display names. As cached data it is stored by its unique name only, and
 * it reports its header and subheader localized strings as dependencies. The item list is kept as
 * JSON text in ItemsJson and parsed on first access through Items.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Query;
    using Interface;
    using LorvoVia.Foundation.Enums;
    using LorvoVia.Foundation.Extensions;
    using LorvoVia.Foundation.Interface;
    using ServiceRequest;
    using Enums;
    using Json;
    using Newtonsoft.Json;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable, DataContract]
    public class SplashScreen : MetadataBase, ICacheData
    {
        public const string DatabaseTableName = "splashscreen";
        public const string DatabasePrimaryKeyName = "splashscreenid";


        /// <summary>
        /// Columns loaded for by-id and cache queries: the key plus the content columns, without
        /// the created and modified audit columns.
        /// </summary>
        private string[] GetFields()
        {
            return new[]{DatabasePrimaryKeyName,"area","groupbymodule","headerid","headerimage","inactive","itemsjson","originatingproductid","subheaderid","uniquename"};
        }

        /// <summary>
        /// Adds createdby, createdon, modifiedby and modifiedon to the GetFields set for
        /// request-based lists.
        /// </summary>
        private string[] GetAllFields()
        {
            return new[]{"area","createdby","createdon","groupbymodule","headerid","headerimage","inactive","itemsjson","modifiedby","modifiedon","originatingproductid",DatabasePrimaryKeyName,"subheaderid","uniquename"};
        }

        public SplashScreen()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember]
        public string Area { get; set; }

        [DataMember]
        public string UniqueName { get; set; }

        [DataMember]
        public Guid? HeaderId { get; set; }

        [DataMember]
        public Guid? SubHeaderId { get; set; }

        [DataMember]
        public string HeaderImage { get; set; }

        [DataMember]
        public bool? GroupByModule { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        /// <summary>
        /// Raw JSON text of the item list; Items parses it once and caches the result.
        /// </summary>
        [JsonProperty, XmlIgnore]
        public string ItemsJson { get; set; }
        /// <summary>
        /// XmlSerializer and Json.NET call these by naming convention, so a nullable property with
        /// no value is omitted from their output.
        /// </summary>
        public bool ShouldSerializeHeaderId()
        {
            return this.HeaderId.HasValue;
        }

        public bool ShouldSerializeSubHeaderId()
        {
            return this.SubHeaderId.HasValue;
        }

        public bool ShouldSerializeGroupByModule()
        {
            return this.GroupByModule.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return this.Inactive.HasValue;
        }

        /// <summary>
        /// Fills one property from a result column matched by lower-cased name. A null value
        /// returns early, so the property keeps whatever it held, and columns not listed are
        /// ignored. The casts expect the stored types, for example a boxed bool for groupbymodule;
        /// ids go through ToGuid.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            switch (field.ToLower())
            {
                case "area":
                    this.Area = (string)value;
                    break;

                case "uniquename":
                    this.UniqueName = (string)value;
                    break;

                case "headerid":
                    this.HeaderId = ToGuid(value);
                    break;

                case "subheaderid":
                    this.SubHeaderId = ToGuid(value);
                    break;

                case "headerimage":
                    this.HeaderImage = (string)value;
                    break;

                case "originatingproductid":
                    this.OriginatingProductId = ToGuid(value);
                    break;

                case "groupbymodule":
                    this.GroupByModule = (bool?)value;
                    break;

                case "inactive":
                    this.Inactive = (bool?)value;
                    break;

                case "itemsjson":
                    this.ItemsJson = (string)value;
                    break;

                // The key column sets DataId and Id to the same Guid and needs a value that ToGuid
                // turns into one, since Value is read directly.
                case DatabasePrimaryKeyName:
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns the reference id for a column name, case-insensitively, or null for any column
        /// other than the three references.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "headerid":
                    return this.HeaderId;

                case "subheaderid":
                    return this.SubHeaderId;

                case "originatingproductid":
                    return this.OriginatingProductId;
            }

            return null;
        }
        /// <summary>
        /// Copies each property into a new SplashScreenRecord under its column name. The key is
        /// copied only when DataId is set, so a screen with an empty DataId yields a record without
        /// an id. The result is cast with as, so T must be SplashScreenRecord or a base of it,
        /// otherwise null is returned.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var newRecord = new SplashScreenRecord();
            newRecord["area"] = this.Area;
            newRecord["uniquename"] = this.UniqueName;
            newRecord["headerid"] = this.HeaderId;
            newRecord["subheaderid"] = this.SubHeaderId;
            newRecord["headerimage"] = this.HeaderImage;
            newRecord["originatingproductid"] = this.OriginatingProductId;
            newRecord["groupbymodule"] = this.GroupByModule;
            newRecord["inactive"] = this.Inactive;
            newRecord["itemsjson"] = this.ItemsJson;
            if (this.DataId != Guid.Empty) newRecord[DatabasePrimaryKeyName] = this.DataId;

            return newRecord as T;
        }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Inactive rows are left out unless includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            if (!includeInactive)
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// Unlike the cache query, inactive rows are not filtered out here. With formatted data,
        /// localizedstring is joined twice under separate aliases for header and subheader; in
        /// import mode the createdby and modifiedby user joins and their name fields are both
        /// skipped, and each name field must stay paired with its join because it refers to that
        /// join's alias.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringheaderid", "headerid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringsubheaderid", "subheaderid_cwname"));

                if (!importMode)
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                if (!importMode)
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));

                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "headerid", JoinOperator.LeftJoin, "localizedstringheaderid");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "subheaderid", JoinOperator.LeftJoin, "localizedstringsubheaderid");
                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
            }
            // Default order is uniquename, replaced wholesale by any caller sort options; the key
            // is appended last to keep ties in a fixed order across pages. PageNumber and
            // RecordsPerPage must have values when UsePaging is true.
            query.AddThisTableOrder("uniquename", SortOrder.Ascending);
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

            if (request.SearchBy.IsNotEmpty())
            {
                // A search term adds a nested OR group with one Like condition on the unique name.
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "UniqueName", ConditionOperatorType.Like, request.SearchBy);
            }

            return query;
        }

        #region Cache Methods
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            // Loads the row through the compact by-id query, which has no inactive filter.
            return platformManager.DbContext.RetrieveFirstForCache<SplashScreen>(this.RetrieveByIdQuery(id));
        }
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var results = new List<MetadataBase>();
            // Passes true, so the cache is loaded with inactive rows as well.
            results.AddRange(platformManager.DbContext.RetrieveMultipleForCache<SplashScreen>(this.RetrieveMultipleQuery(true)));
            return results;
        }
        /// <summary>
        /// Header and subheader ids are reported as localized string dependencies; the originating
        /// product id is not.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var dependencies = new List<Component>();
            this.AppendDependency(dependencies, this.HeaderId, ProductComponentType.LocalizedString);
            this.AppendDependency(dependencies, this.SubHeaderId, ProductComponentType.LocalizedString);
            return dependencies;
        }
        #endregion
        #region Json Serialization
        /// <summary>
        /// Restores the table and key names that the constructor would set, because data contract
        /// deserialization skips the constructor.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion

        #region Extension


        /// <summary>
        /// Cache keys: the entry is stored by name only, both group stores are off and their field
        /// names are empty, and CacheGroupId1 returns DataId even though StoreByGroupId1 is false.
        /// </summary>
        public Guid CacheGroupId1
        {
            get { return this.DataId; }
        }

        public bool StoreByName
        {
            get { return true; }
        }

        public bool StoreByGroupId1
        {
            get { return false; }
        }

        /// <summary>
        /// The cache name comes from UniqueName, matching the uniquename column given by
        /// CacheNameField.
        /// </summary>
        public string Name
        {
            get { return this.UniqueName; }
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
            get { return "uniquename"; }
        }

        /// <summary>
        /// Builds a new default view on each read: Area, Header, Unique Name and Sub Header at
        /// positions 1 to 4 with widths 150, 200, 200 and 300, followed by the standard columns.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var dataView = new PublishedDataView { DefaultView = true };
                dataView.AddColumn("Area", "Area", 150, 1);
                dataView.AddColumn(SplashScreenProperties.HeaderIdName, "Header", 200, 2, true);
                dataView.AddColumn("UniqueName", "Unique Name", 200, 3);
                dataView.AddColumn(SplashScreenProperties.SubHeaderIdName, "Sub Header", 300, 4);
                dataView.AddStandardColumns();

                return dataView;
            }
        }

        /// <summary>
        /// Backing list for Items, filled lazily by its getter.
        /// </summary>
        private List<SplashScreenItemJson> _Items;
        public List<SplashScreenItemJson> Items
        {
            // Parses ItemsJson only while no list is cached; when ItemsJson is empty an empty list
            // is created and kept. Once the list is set, this getter does not read later changes
            // to ItemsJson.
            get
            {
                if (this._Items == null && this.ItemsJson.IsNotEmpty())
                {
                    this._Items = LorvoVia.Foundation.Helpers.JsonSerializer.Deserialize<List<SplashScreenItemJson>>(this.ItemsJson);
                }
                return this._Items ?? (this._Items = new List<SplashScreenItemJson>());
            }
        }
        #endregion

    }
}
