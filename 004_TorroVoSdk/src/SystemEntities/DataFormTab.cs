/*
 * Maps the dataformtab table onto a serializable metadata entity. SetValue fills properties from
 * column/value pairs, and ToBusinessData copies them back into a keyed DataFormTabRecord. The
 * Retrieve*Query methods build DataQuery objects, which RetrieveById and RetrieveAll pass to the
 * platform DbContext cache loaders. The ShouldSerialize methods let Json.NET skip nullable values
 * that are unset, and TabLayout exposes the integer Layout as an enum. The constructor hands the
 * table and key names to the base class, and OnDeserializing restores them when a serializer skips
 * that constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// With DataContract, DataContractSerializer writes only the members marked DataMember,
    /// including the computed TabLayout property.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataFormTab : MetadataBase
    {
        #region Database Objects

        public const string DatabaseTableName = "dataformtab";
        /// <summary>
        /// Declared const, so SetValue can use it as a case label; it also names the key in the
        /// base constructor, in every query and in ToBusinessData.
        /// </summary>
        public const string DatabasePrimaryKeyName = "dataformtabid";

        #endregion

        #region Retrieve Fields
        /// <summary>
        /// Column list for RetrieveByIdQuery and the flag-based RetrieveMultipleQuery. Unlike
        /// GetAllFields, it leaves out createdby, createdon, modifiedby and modifiedon, so cached
        /// entities are loaded without those audit columns.
        /// </summary>
        private String[] GetFields()
        {
            String[] fields =
            {
                DatabasePrimaryKeyName,
                "businessmoduleid",
                "canbecustomized",
                "column1width",
                "column2width",
                "column3width",
                "dataformid",
                "displayorder",
                "inactive",
                "labelid",
                "layout",
                "originatingproductid",
                "showlabel",
                "uniquename",
                "visible"
            };

            return fields;
        }
        /// <summary>
        /// Full column list for the request-driven RetrieveMultipleQuery; the formatted-data branch
        /// appends its joined name fields after these.
        /// </summary>
        private String[] GetAllFields()
        {
            String[] fields =
            {
                "businessmoduleid",
                "canbecustomized",
                "column1width",
                "column2width",
                "column3width",
                "createdby",
                "createdon",
                "dataformid",
                DatabasePrimaryKeyName,
                "displayorder",
                "inactive",
                "labelid",
                "layout",
                "modifiedby",
                "modifiedon",
                "originatingproductid",
                "showlabel",
                "uniquename",
                "visible"
            };

            return fields;
        }
        #endregion

        #region Constructor

        /// <summary>
        /// The base class receives the table and key names here; OnDeserializing sets the same
        /// values because deserialization may bypass this constructor.
        /// </summary>
        public DataFormTab() : base(DatabaseTableName, DatabasePrimaryKeyName) { }
        #endregion

        #region Data Members

        /// <summary>
        /// Properties are nullable so that a column that was never read stays null, because
        /// SetValue assigns only non-null values.
        /// </summary>
        [DataMember]
        public Guid? DataFormId { get; set; }

        /// <summary>
        /// UniqueName has no ShouldSerialize counterpart, unlike the nullable members below.
        /// </summary>
        [DataMember]
        public String UniqueName { get; set; }

        /// <summary>
        /// Raw integer behind TabLayout; the formatted query also joins it to
        /// optionsetvalue.numericcode to get layout_cwname.
        /// </summary>
        [DataMember]
        public Int32? Layout { get; set; }

        [DataMember]
        public Int32? DisplayOrder { get; set; }

        [DataMember]
        public Boolean? Visible { get; set; }

        [DataMember]
        public Int32? Column1Width { get; set; }

        [DataMember]
        public Int32? Column2Width { get; set; }

        [DataMember]
        public Int32? Column3Width { get; set; }

        [DataMember]
        public Boolean? CanBeCustomized { get; set; }

        [DataMember]
        public Guid? BusinessModuleId { get; set; }

        [DataMember]
        public Guid? LabelId { get; set; }

        [DataMember]
        public Boolean? ShowLabel { get; set; }

        /// <summary>
        /// RetrieveMultipleQuery(false) keeps only rows whose inactive column equals false.
        /// </summary>
        [DataMember]
        public Boolean? Inactive { get; set; }

        #endregion

        #region Should SerializeData Members

        /// <summary>
        /// Json.NET finds ShouldSerialize&lt;Property&gt; methods by name; returning HasValue omits
        /// a null property instead of writing it as null.
        /// </summary>
        public bool ShouldSerializeDataFormId()
        {
            return DataFormId.HasValue;
        }

        public bool ShouldSerializeLayout()
        {
            return Layout.HasValue;
        }

        public bool ShouldSerializeDisplayOrder()
        {
            return DisplayOrder.HasValue;
        }

        public bool ShouldSerializeVisible()
        {
            return Visible.HasValue;
        }

        public bool ShouldSerializeColumn1Width()
        {
            return Column1Width.HasValue;
        }

        public bool ShouldSerializeColumn2Width()
        {
            return Column2Width.HasValue;
        }

        public bool ShouldSerializeColumn3Width()
        {
            return Column3Width.HasValue;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }

        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }

        public bool ShouldSerializeLabelId()
        {
            return LabelId.HasValue;
        }

        public bool ShouldSerializeShowLabel()
        {
            return ShowLabel.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        #endregion

        #region Get Id Value

        /// <summary>
        /// Assigns one column value to its property by name. For example, ("Layout", 2) matches
        /// "layout" and sets Layout to 2. A null value returns early, so the property keeps
        /// whatever it held before, and unknown field names fall through to default and are
        /// ignored.
        /// </summary>
        internal override void SetValue(String field, object value)
        {
            if (value == null)
            {
                return;
            }

            // Lowercasing makes the match case-insensitive against the lowercase labels; a null
            // field name throws NullReferenceException here.
            switch (field.ToLower())
            {
                case "dataformid":
                    DataFormId = ToGuid(value);
                    break;
                case "uniquename":
                    UniqueName = (String)value;
                    break;
                case "layout":
                    // This unboxes rather than converts, so a boxed value of another type, such as
                    // Int64 or Int16, throws InvalidCastException; the other casts in this switch
                    // behave the same way.
                    Layout = (Int32?)value;
                    break;
                case "displayorder":
                    DisplayOrder = (Int32?)value;
                    break;
                case "visible":
                    Visible = (Boolean?)value;
                    break;
                case "column1width":
                    Column1Width = (Int32?)value;
                    break;
                case "column2width":
                    Column2Width = (Int32?)value;
                    break;
                case "column3width":
                    Column3Width = (Int32?)value;
                    break;
                case "canbecustomized":
                    CanBeCustomized = (Boolean?)value;
                    break;
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                    break;
                case "labelid":
                    LabelId = ToGuid(value);
                    break;
                case "showlabel":
                    ShowLabel = (Boolean?)value;
                    break;
                case "inactive":
                    Inactive = (Boolean?)value;
                    break;
                // The key column sets both DataId and Id; .Value throws InvalidOperationException
                // if ToGuid returns null.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
                default:
                    break;
            };
        }

        /// <summary>
        /// Returns the Guid held by a reference column, matched case-insensitively. The primary
        /// key, text, integer and boolean fields all return null.
        /// </summary>
        internal override Guid? GetIdValue(String fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "dataformid":
                    return DataFormId;
                case "originatingproductid":
                    return OriginatingProductId;
                case "businessmoduleid":
                    return BusinessModuleId;
                case "labelid":
                    return LabelId;
                default:
                    return null;
            };
        }
        #endregion

        #region Convert To Business Data

        /// <summary>
        /// Copies every property into a DataFormTabRecord under its lowercase column name, null
        /// values included.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var data = new DataFormTabRecord();
            data["dataformid"] = DataFormId;
            data["uniquename"] = UniqueName;
            data["layout"] = Layout;
            data["displayorder"] = DisplayOrder;
            data["visible"] = Visible;
            data["column1width"] = Column1Width;
            data["column2width"] = Column2Width;
            data["column3width"] = Column3Width;
            data["canbecustomized"] = CanBeCustomized;
            data["originatingproductid"] = OriginatingProductId;
            data["businessmoduleid"] = BusinessModuleId;
            data["labelid"] = LabelId;
            data["showlabel"] = ShowLabel;
            data["inactive"] = Inactive;

            // The key is written only for a record that has an id, so a new entity whose DataId is
            // Guid.Empty produces a record without a key.
            if (DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = DataId;
            }

            // "as" yields null when T is not DataFormTabRecord or one of its base types.
            return data as T;
        }
        #endregion

        #region Retrieve Query Methods

        /// <summary>
        /// Selects the reduced field list and adds a single equality condition on dataformtabid
        /// inside an And filter.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// With includeInactive true, no condition is added and every row is returned; RetrieveAll
        /// uses that form.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(Boolean includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };

            if (!includeInactive)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        /// <summary>
        /// Builds the list query from a request: all fields, optional joined display names,
        /// ordering, paging, search and parent filters, applied in that order.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, Boolean importMode)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };

            // Each added field reads a column from a left-joined alias and names it
            // <column>_cwname, matching DataFormTabProperties. The left joins keep tab rows that
            // have no related row, with a null name.
            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                query.Fields.Add(new DataField("name", "dataformdataformid", "dataformid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

                // Import mode skips the system user name fields and their joins for createdby and
                // modifiedby.
                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }
                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }

                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", Enums.JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", Enums.JoinOperator.LeftJoin, "localizedstringlabelid", false);
                query.AddThisTableRelationship("dataform", "dataformid", "dataformid", Enums.JoinOperator.LeftJoin, "dataformdataformid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);

                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);
                }
                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
                }

                query.Fields.Add(new DataField("text", "optionsetvaluelayout", "layout_cwname"));
                // The optionsetvalue join matches optionsetid to the fixed Guid and numericcode to
                // this table's layout column, so layout_cwname receives the text of the option
                // whose code equals Layout.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluelayout", "optionsetid", Enums.JoinOperator.LeftJoin, Guid.Parse("073e14f2-f1be-4029-bc97-aab1f6a57610"), false).AddFieldJoin("numericcode", DatabaseTableName, "layout");
            }

            // Default sort; it is discarded below when the request supplies its own sort options.
            query.AddThisTableOrder("displayorder", SortOrder.Ascending);
            if (request.UsePaging)
            {
                // When UsePaging is true, PageNumber and RecordsPerPage must be set, because
                // .Value on a null nullable throws.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Clears the displayorder default, so only the request's orders apply.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // Appended after either ordering as a tie-breaker. For example, sort options
            // [uniquename asc] become uniquename, then dataformtabid, which gives rows with equal
            // names a fixed order across pages.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            if (request.SearchBy.IsNotEmpty())
            {
                // The Or group holds one condition and is nested in the And filter, so it acts as
                // one more required condition on UniqueName.
                query.Filter.AddFilter(Enums.LogicalOperator.Or)
                    .AddCondition(query.TableAlias, "UniqueName", ConditionOperatorType.Like, request.SearchBy);
            }
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                // The caller's field name becomes a column identifier in the query, so it is
                // validated before use.
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                // If ParentId is given without a field name, the tab is filtered by its owning
                // form.
                query.AddThisTableCondition("DataFormId", ConditionOperatorType.Equal, request.ParentId.Value);
            }


            return query;
        }
        #endregion

        #region Retrieve

        /// <summary>
        /// Loads a single tab through the cache loader, using the reduced field list.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<DataFormTab>(
                RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Passes true, so the cache also receives inactive tabs.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var metadata = new List<MetadataBase>();

            metadata.AddRange(platformManager.DbContext.RetrieveMultipleForCache<DataFormTab>(
                RetrieveMultipleQuery(true)));

            return metadata;
        }
        #endregion

        #region Dependencies

        /// <summary>
        /// Lists the label and the owning data form as dependencies; BusinessModuleId and
        /// OriginatingProductId are not added.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var components = new List<Component>();

            AppendDependency(components, LabelId, ProductComponentType.LocalizedString);
            AppendDependency(components, DataFormId, ProductComponentType.DataForm);

            return components;
        }
        #endregion

        #region References


        /// <summary>
        /// DataContractSerializer creates objects without running constructors, so the names the
        /// constructor would pass to the base class are set here.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing this alongside Layout. The getter casts any
        /// stored integer, so 2 becomes (TabLayout)2 and null becomes Unknown. The setter ignores
        /// Unknown, so Layout cannot be cleared through this property.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public TabLayout TabLayout
        {
            get
            {
                if (Layout.HasValue)
                {
                    return (TabLayout)Layout.Value;
                }
                return TabLayout.Unknown;
            }
            set
            {
                if (value != TabLayout.Unknown)
                {
                    Layout = (Int32)value;
                }
            }
        }


        #endregion

        /// <summary>
        /// Builds a new default view on each access. The Layout column reads layout_cwname, which
        /// is filled only when the query was built with IncludeFormattedData.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var dataView = new PublishedDataView()
                {
                    DefaultView = true
                };

                // The name column is the view's primary column; the columns added here use orders
                // 1, 3, 4 and 5.
                dataView.AddColumn(DataFormTabProperties.UniqueName, "Name", 200, columnOrder: 1, isPrimary: true, dataType: DataType.Unknown);
                dataView.AddColumn(DataFormTabProperties.DisplayOrder, "Display Order", 150, columnOrder: 3);
                dataView.AddColumn(DataFormTabProperties.Visible, "Visible", 150, columnOrder: 4);
                dataView.AddColumn(DataFormTabProperties.LayoutName, "Layout", 200, columnOrder: 5);
                dataView.AddStandardColumns();

                return dataView;
            }
        }
    }
}
