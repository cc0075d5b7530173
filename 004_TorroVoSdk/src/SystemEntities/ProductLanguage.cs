/*
 * Maps rows of the productlanguage table into a cached metadata object and builds the queries that
 * fetch them. The platform fills an instance one column at a time through SetValue. ToBusinessData
 * copies those values into a ProductLanguageRecord under the same column names. RetrieveById and
 * RetrieveAll run the query builders against the platform's DbContext through its cache-retrieval
 * calls, and the ICacheData members report DataId as the first cache group id.
 * ProductLanguageProperties holds the same column names and the text length limits as static
 * values for callers that address fields by string.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Interface;
    using TorroVo.Sdk.Query;
    using TorroVo.Sdk.ServiceRequest;
    using LorvoVia.Foundation.Enums;
    using LorvoVia.Foundation.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using LorvoVia.Foundation.Interface;

    /// <summary>
    /// Each DataMember property maps one lowercase column key, and those keys appear in GetFields,
    /// GetAllFields, SetValue and ToBusinessData. A new column therefore needs an entry in all
    /// four, or it is fetched but never copied, or copied but never fetched.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProductLanguage : MetadataBase, ICacheData
    {
        //Constants
        public const string DatabaseTableName = "productlanguage";
        /// <summary>
        /// Must stay a const: SetValue uses it as a case label, and C# allows only compile-time
        /// constants there.
        /// </summary>
        public const string DatabasePrimaryKeyName = "productlanguageid";

        /// <summary>
        /// Column list for the narrow queries built by RetrieveByIdQuery and
        /// RetrieveMultipleQuery(bool). It holds the key plus the nine data columns, without the
        /// createdby, createdon, modifiedby and modifiedon audit columns. A new array is returned
        /// on each call.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                    DatabasePrimaryKeyName,
					"canbecustomized",
					"culturename",
					"currencysymbol",
					"inactive",
					"lcid",
					"mysqltimezonename",
					"name",
					"originatingproductid",
					"twelvehourformat"
            };
        }

        /// <summary>
        /// Wider column list used by the request-driven list query. It has the same columns as
        /// GetFields plus the four audit columns, in alphabetical order, with the key placed where
        /// productlanguageid sorts.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {
					"canbecustomized",
					"createdby",
					"createdon",
					"culturename",
					"currencysymbol",
					"inactive",
					"lcid",
					"modifiedby",
					"modifiedon",
					"mysqltimezonename",
					"name",
					"originatingproductid",
                    DatabasePrimaryKeyName,
					"twelvehourformat"
            };
        }

        //Constructor
        public ProductLanguage() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Constant Methods

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string CultureName { get; set; }

        [DataMember]
        public int? LCID { get; set; }

        [DataMember]
        public string CurrencySymbol { get; set; }

        [DataMember]
        public bool? TwelveHourFormat { get; set; }

        [DataMember]
        public bool? CanBeCustomized { get; set; }

        [DataMember]
        public string MySqlTimeZoneName { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        /// <summary>
        /// ShouldSerialize followed by a property name is the pattern that XmlSerializer and
        /// Json.NET look for. Returning false for a null value leaves the element out instead of
        /// writing an empty one; the three methods below work the same way for their properties.
        /// </summary>
        public bool ShouldSerializeLCID()
        {
            return this.LCID != null;
        }

        public bool ShouldSerializeTwelveHourFormat()
        {
            return this.TwelveHourFormat != null;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return this.CanBeCustomized != null;
        }

        public bool ShouldSerializeInactive()
        {
            return this.Inactive != null;
        }

        #region Override Methods
        /// <summary>
        /// Fills one property from a column value as rows are read. The field name is lowered
        /// before the switch, so matching ignores case, and a column not listed here is ignored
        /// without error. A null value returns early, so the property keeps what it held before
        /// rather than being reset to null.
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
                    this.Name = (string)value;
                    break;

                case "culturename":
                    this.CultureName = (string)value;
                    break;

                case "lcid":
                    // These are unboxing casts, so the value must be a boxed int here and a boxed
                    // bool for the flag columns. A boxed long or a string would throw
                    // InvalidCastException.
                    this.LCID = (int?)value;
                    break;

                case "currencysymbol":
                    this.CurrencySymbol = (string)value;
                    break;

                case "twelvehourformat":
                    this.TwelveHourFormat = (bool?)value;
                    break;

                case "canbecustomized":
                    this.CanBeCustomized = (bool?)value;
                    break;

                case "originatingproductid":
                    this.OriginatingProductId = ToGuid(value);
                    break;

                case "mysqltimezonename":
                    this.MySqlTimeZoneName = (string)value;
                    break;

                case "inactive":
                    this.Inactive = (bool?)value;
                    break;

                // The key sets both DataId and Id to the same Guid; ToBusinessData and
                // CacheGroupId1 read DataId.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;

            }
        }

        /// <summary>
        /// Returns the Guid behind a named reference column. originatingproductid is the only
        /// reference this type answers for, so any other name, the key included, yields null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "originatingproductid":
                    return this.OriginatingProductId;
            }
            return null;
        }

        /// <summary>
        /// Copies every data property into a new ProductLanguageRecord under its column name, null
        /// values included. The key is copied only when DataId is not Guid.Empty, so an object
        /// without a key gives a record without one. The final cast uses as, which returns null
        /// when the record is not a T.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            ProductLanguageRecord businessData = new ProductLanguageRecord();
            businessData["name"] = this.Name;
            businessData["culturename"] = this.CultureName;
            businessData["lcid"] = this.LCID;
            businessData["currencysymbol"] = this.CurrencySymbol;
            businessData["twelvehourformat"] = this.TwelveHourFormat;
            businessData["canbecustomized"] = this.CanBeCustomized;
            businessData["originatingproductid"] = this.OriginatingProductId;
            businessData["mysqltimezonename"] = this.MySqlTimeZoneName;
            businessData["inactive"] = this.Inactive;

            if (this.DataId != Guid.Empty)
            {
                businessData[DatabasePrimaryKeyName] = this.DataId;
            }
            return businessData as T;
        }

        /// <summary>
        /// Narrow single-row query: this table's key and data columns only, with one key-equals
        /// condition inside an And filter.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery queryDefinition = new DataQuery(DatabaseTableName, this.GetFields())
                                        {
                                            PrimaryKeyName = DatabasePrimaryKeyName,
                                            Filter = new DataFilter(LogicalOperator.And)
                                        };
            queryDefinition.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return queryDefinition;
        }

        /// <summary>
        /// Inactive rows are left out unless includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery queryDefinition = new DataQuery(DatabaseTableName, this.GetFields())
                                        {
                                            PrimaryKeyName = DatabasePrimaryKeyName,
                                            Filter = new DataFilter(LogicalOperator.And)
                                        };
            if (!includeInactive)
                queryDefinition.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return queryDefinition;
        }
        /// <summary>
        /// Builds the list query for a RetrieveMultipleRequest. Unlike RetrieveMultipleQuery(bool),
        /// it adds no inactive condition, so inactive rows are returned along with active ones.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            DataQuery queryDefinition =
                new DataQuery(DatabaseTableName, this.GetAllFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)

                };


            // Formatted data adds display names from joined tables. Each DataField reads a column
            // from a join alias and returns it under a *_cwname name, and that alias must match
            // the one given to AddThisTableRelationship below. In import mode the two systemuser
            // joins and their fullname columns are skipped, while the product join behind
            // originatingproductid_cwname is always added.
            if (request.IncludeFormattedData == true)
            {
                if (!importMode)
                {
                    queryDefinition.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }
                queryDefinition.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                if (!importMode)
                {
                    queryDefinition.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }
                if (!importMode)
                {
                    queryDefinition.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby");
                }
                queryDefinition.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid");
                if (!importMode)
                {
                    queryDefinition.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby");
                }
            }


            // Name ascending is the default order, and a non-empty SortOptions list replaces it
            // entirely. The key is then appended in every case as a final tie-breaker, so rows
            // with equal sort values keep a fixed order across pages. Example: SortOptions
            // [culturename descending] gives culturename descending, productlanguageid ascending;
            // with no SortOptions the order is name, productlanguageid.
            queryDefinition.AddThisTableOrder("name", SortOrder.Ascending);
            // With UsePaging set, PageNumber and RecordsPerPage must both have values; reading
            // Value on an empty nullable throws InvalidOperationException.
            if (request.UsePaging)
            {
                queryDefinition.PageNumber = request.PageNumber.Value;
                queryDefinition.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                queryDefinition.Orders.Clear();
                queryDefinition.Orders.AddRange(request.SortOptions);
            }
            queryDefinition.AddThisTableOrder(queryDefinition.PrimaryKeyName, SortOrder.Ascending);
            

            // A search term adds an Or sub-filter to the And filter and puts one Contains
            // condition on Name into it. The text can therefore match anywhere in the name.
            if (request.SearchBy.IsNotEmpty())
            {
                queryDefinition.Filter.AddFilter(LogicalOperator.Or).AddCondition(queryDefinition.TableAlias, "Name", ConditionOperatorType.Contains, request.SearchBy, null);

            }
            return queryDefinition;
        }

        /// <summary>
        /// Loads one row by key through DbContext's cache retrieval call, using the narrow
        /// single-row query.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<ProductLanguage>(this.RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Loads every row for the cache, passing includeInactive as true so inactive languages are
        /// cached too.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var records = new List<MetadataBase>();
            records.AddRange(platformManager.DbContext.RetrieveMultipleForCache<ProductLanguage>(this.RetrieveMultipleQuery(true)));
            return records;
        }

        /// <summary>
        /// DataContractSerializer creates the object without running its constructor. The table and
        /// key names that the base constructor would set are therefore restored here, before the
        /// members are read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion

        #endregion
        #region ICacheData Members

        /// <summary>
        /// The first cache group id is the row's own key (DataId), while the second group id is
        /// always Guid.Empty.
        /// </summary>
        public Guid CacheGroupId1
        {
            get { return this.DataId; }
        }

        public bool StoreByName
        {
            get { return false; }
        }

        public bool StoreByGroupId1
        {
            get { return false; }
        }

        #region ICacheData Members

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

        #endregion

        #endregion

        //Static Methods

        public static PublishedDataView DataView
        {
            // A new view is built on each get, so changing a returned view does not affect later
            // ones. It has Name, CultureName and LCID in display orders 1 to 3, with widths 150,
            // 150 and 100, followed by whatever AddStandardColumns appends.
            get
            {
                PublishedDataView view = new PublishedDataView() { DefaultView = true };
                view.AddColumn(ProductLanguageProperties.Name, "Name", 150, 1, true, Enums.DataType.Unknown);
                view.AddColumn(ProductLanguageProperties.CultureName, "CultureName", 150, 2, false, Enums.DataType.Unknown);
                view.AddColumn(ProductLanguageProperties.LCID, "LCID", 100, 3, false, Enums.DataType.Unknown);

                view.AddStandardColumns();

                return view;
            }
        }
    }

    /// <summary>
    /// String keys for the same table as ProductLanguage. OriginatingProductIdName matches the
    /// originatingproductid_cwname alias used by the query builders. The *_MaxLength values match
    /// the limits that ProductLanguageRecord.ValidateMaxLength enforces with its own literal
    /// numbers, so a change to one must also be made to the other.
    /// </summary>
    public static class ProductLanguageProperties
    {
        //Constants
        public static readonly string DatabaseTableName = "productlanguage";
        public static readonly string DatabasePrimaryKeyName = "productlanguageid";

        //Properties
        public static readonly string PrimaryFieldName = "name";
        public static readonly string Name = "name";
        public static readonly string CultureName = "culturename";
        public static readonly string LCID = "lcid";
        public static readonly string CurrencySymbol = "currencysymbol";
        public static readonly string TwelveHourFormat = "twelvehourformat";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string MySqlTimeZoneName = "mysqltimezonename";

        //Reference Name Mapping
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";

        //Field Max Length

        public static readonly int Name_MaxLength = 200;
        public static readonly int CultureName_MaxLength = 10;
        public static readonly int CurrencySymbol_MaxLength = 5;
        public static readonly int MySqlTimeZoneName_MaxLength = 200;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
