/*
 * Maps one row of the userdataview table onto a BusinessData record. Each typed property reads and
 * writes one column by its string key through the base class's getters and indexer. Companion
 * members report change flags, previous values and joined display names for the two reference
 * columns. The two column lists feed the query overrides, which build a by-key fetch or a paged,
 * sorted and name-searchable list fetch. Two XML columns are parsed on demand into a DataQuery and
 * a DataViewLayout, and a deserialization hook restores the table and key names that the
 * constructor would otherwise set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;

using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The column-backed properties carry [IgnoreDataMember], so data-contract output does not
    /// include them directly; they only wrap values that BusinessData keeps through the indexer.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserDataViewRecord : BusinessData
    {
        /// <summary>
        /// Passed to the base constructor and used verbatim as the table of every query built here,
        /// so it must match the stored table name.
        /// </summary>
        public const string DatabaseTableName = "userdataview";
        /// <summary>
        /// Used for the by-id equality condition, as the last ordering in the list query, and
        /// restored in OnDeserializing.
        /// </summary>
        public const string DatabasePrimaryKeyName = "userdataviewid";
        /// <summary>
        /// Default columns: the key plus every business column, without the createdby, createdon,
        /// modifiedby and modifiedon audit columns. A new column-backed property must be listed
        /// here and in GetAllFields, or the queries built here will not select it.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {DatabasePrimaryKeyName, "allowuserdefinedvalues", "apiroute", "businessobjectid", "columnlinksjson", "conditionbuilderxml", "dataqueryxml", "description", "firstsortascending", "firstsortfieldid", "gridformatrulesjson", "inactive", "isaggregatequery", "layoutxml", "name", "owninguserid", "secondsortascending", "secondsortfieldid", "targetdashboardid", "userdefinedfiltersjson", "validforexport"};
        }
        /// <summary>
        /// The same business columns plus the four audit columns, in alphabetical order with the
        /// key in its sorted place. The formatted by-id query and the list query select from this
        /// list.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] {"allowuserdefinedvalues", "apiroute", "businessobjectid", "columnlinksjson", "conditionbuilderxml", "createdby", "createdon", "dataqueryxml", "description", "firstsortascending", "firstsortfieldid", "gridformatrulesjson", "inactive", "isaggregatequery", "layoutxml", "modifiedby", "modifiedon", "name", "owninguserid", "secondsortascending", "secondsortfieldid", "targetdashboardid", DatabasePrimaryKeyName, "userdefinedfiltersjson", "validforexport"};
        }
        /// <summary>
        /// Hands the table and key names to BusinessData; DataContract deserialization does not run
        /// this constructor, which is why OnDeserializing repeats the assignment.
        /// </summary>
        public UserDataViewRecord(): base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Each property below wraps one column: the getter converts the stored value by key (GUID
        /// columns through GetGuidValue, others through GetFieldValue&lt;T&gt;), and the setter
        /// writes through the indexer. The key strings must match the names in GetFields and
        /// GetAllFields exactly.
        /// </summary>
        [IgnoreDataMember]
        public Nullable<Guid> BusinessObjectId
        {
            get { return GetGuidValue("businessobjectid"); }
            set
            {
                this["businessobjectid"] = value;
            }
        }

        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>("name"); }
            set
            {
                this["name"] = value;
            }
        }

        [IgnoreDataMember]
        public string Description
        {
            get { return GetFieldValue<string>("description"); }
            set
            {
                this["description"] = value;
            }
        }

        /// <summary>
        /// Raw XML behind UserQuery; that property parses this string on every read, so the saved
        /// query is changed by setting this string.
        /// </summary>
        [IgnoreDataMember]
        public string DataQueryXml
        {
            get { return GetFieldValue<string>("dataqueryxml"); }
            set
            {
                this["dataqueryxml"] = value;
            }
        }

        /// <summary>
        /// Raw XML behind Layout, which parses it again on each access.
        /// </summary>
        [IgnoreDataMember]
        public string LayoutXml
        {
            get { return GetFieldValue<string>("layoutxml"); }
            set
            {
                this["layoutxml"] = value;
            }
        }

        [IgnoreDataMember]
        public Nullable<Guid> OwningUserId
        {
            get { return GetGuidValue("owninguserid"); }
            set
            {
                this["owninguserid"] = value;
            }
        }

        /// <summary>
        /// Pairs with FirstSortAscending; the field and its direction are separate nullable
        /// columns, and this class does not require one to be set when the other is.
        /// </summary>
        [IgnoreDataMember]
        public Nullable<Guid> FirstSortFieldId
        {
            get { return GetGuidValue("firstsortfieldid"); }
            set
            {
                this["firstsortfieldid"] = value;
            }
        }

        [IgnoreDataMember]
        public Nullable<Guid> SecondSortFieldId
        {
            get { return GetGuidValue("secondsortfieldid"); }
            set
            {
                this["secondsortfieldid"] = value;
            }
        }

        /// <summary>
        /// Nullable, so a row may hold no direction at all; ShouldSerializeFirstSortAscending
        /// leaves it out of serialized output in that case.
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> FirstSortAscending
        {
            get { return GetFieldValue<Nullable<bool>>("firstsortascending"); }
            set
            {
                this["firstsortascending"] = value;
            }
        }

        [IgnoreDataMember]
        public Nullable<bool> SecondSortAscending
        {
            get { return GetFieldValue<Nullable<bool>>("secondsortascending"); }
            set
            {
                this["secondsortascending"] = value;
            }
        }

        [IgnoreDataMember]
        public Nullable<bool> Inactive
        {
            get { return GetFieldValue<Nullable<bool>>("inactive"); }
            set
            {
                this["inactive"] = value;
            }
        }

        [IgnoreDataMember]
        public Nullable<bool> ValidForExport
        {
            get { return GetFieldValue<Nullable<bool>>("validforexport"); }
            set
            {
                this["validforexport"] = value;
            }
        }

        [IgnoreDataMember]
        public string ConditionBuilderXml
        {
            get { return GetFieldValue<string>("conditionbuilderxml"); }
            set
            {
                this["conditionbuilderxml"] = value;
            }
        }

        [IgnoreDataMember]
        public string ApiRoute
        {
            get { return GetFieldValue<string>("apiroute"); }
            set
            {
                this["apiroute"] = value;
            }
        }

        [IgnoreDataMember]
        public Nullable<bool> IsAggregateQuery
        {
            get { return GetFieldValue<Nullable<bool>>("isaggregatequery"); }
            set
            {
                this["isaggregatequery"] = value;
            }
        }

        [IgnoreDataMember]
        public Nullable<bool> AllowUserDefinedValues
        {
            get { return GetFieldValue<Nullable<bool>>("allowuserdefinedvalues"); }
            set
            {
                this["allowuserdefinedvalues"] = value;
            }
        }

        /// <summary>
        /// Kept as an opaque JSON string; unlike the two XML columns, this class gives it no typed
        /// accessor and does not parse it.
        /// </summary>
        [IgnoreDataMember]
        public string UserDefinedFiltersJson
        {
            get { return GetFieldValue<string>("userdefinedfiltersjson"); }
            set
            {
                this["userdefinedfiltersjson"] = value;
            }
        }

        [IgnoreDataMember]
        public string GridFormatRulesJson
        {
            get { return GetFieldValue<string>("gridformatrulesjson"); }
            set
            {
                this["gridformatrulesjson"] = value;
            }
        }

        [IgnoreDataMember]
        public Nullable<Guid> TargetDashboardId
        {
            get { return GetGuidValue("targetdashboardid"); }
            set
            {
                this["targetdashboardid"] = value;
            }
        }

        [IgnoreDataMember]
        public string ColumnLinksJson
        {
            get { return GetFieldValue<string>("columnlinksjson"); }
            set
            {
                this["columnlinksjson"] = value;
            }
        }

        /// <summary>
        /// Each HasChanged flag asks the base class's change tracking about one column key;
        /// [XmlIgnore] keeps these computed flags out of XML output.
        /// </summary>
        [XmlIgnore]
        public Boolean BusinessObjectIdHasChanged
        {
            get
            {
                return HasChanged("businessobjectid");
            }
        }

        [XmlIgnore]
        public Boolean NameHasChanged
        {
            get
            {
                return HasChanged("name");
            }
        }

        [XmlIgnore]
        public Boolean DescriptionHasChanged
        {
            get
            {
                return HasChanged("description");
            }
        }

        [XmlIgnore]
        public Boolean DataQueryXmlHasChanged
        {
            get
            {
                return HasChanged("dataqueryxml");
            }
        }

        [XmlIgnore]
        public Boolean LayoutXmlHasChanged
        {
            get
            {
                return HasChanged("layoutxml");
            }
        }

        [XmlIgnore]
        public Boolean OwningUserIdHasChanged
        {
            get
            {
                return HasChanged("owninguserid");
            }
        }

        [XmlIgnore]
        public Boolean FirstSortFieldIdHasChanged
        {
            get
            {
                return HasChanged("firstsortfieldid");
            }
        }

        [XmlIgnore]
        public Boolean SecondSortFieldIdHasChanged
        {
            get
            {
                return HasChanged("secondsortfieldid");
            }
        }

        [XmlIgnore]
        public Boolean FirstSortAscendingHasChanged
        {
            get
            {
                return HasChanged("firstsortascending");
            }
        }

        [XmlIgnore]
        public Boolean SecondSortAscendingHasChanged
        {
            get
            {
                return HasChanged("secondsortascending");
            }
        }

        [XmlIgnore]
        public Boolean InactiveHasChanged
        {
            get
            {
                return HasChanged("inactive");
            }
        }

        [XmlIgnore]
        public Boolean ValidForExportHasChanged
        {
            get
            {
                return HasChanged("validforexport");
            }
        }

        [XmlIgnore]
        public Boolean ConditionBuilderXmlHasChanged
        {
            get
            {
                return HasChanged("conditionbuilderxml");
            }
        }

        [XmlIgnore]
        public Boolean ApiRouteHasChanged
        {
            get
            {
                return HasChanged("apiroute");
            }
        }

        [XmlIgnore]
        public Boolean IsAggregateQueryHasChanged
        {
            get
            {
                return HasChanged("isaggregatequery");
            }
        }

        [XmlIgnore]
        public Boolean AllowUserDefinedValuesHasChanged
        {
            get
            {
                return HasChanged("allowuserdefinedvalues");
            }
        }

        [XmlIgnore]
        public Boolean UserDefinedFiltersJsonHasChanged
        {
            get
            {
                return HasChanged("userdefinedfiltersjson");
            }
        }

        [XmlIgnore]
        public Boolean GridFormatRulesJsonHasChanged
        {
            get
            {
                return HasChanged("gridformatrulesjson");
            }
        }

        [XmlIgnore]
        public Boolean TargetDashboardIdHasChanged
        {
            get
            {
                return HasChanged("targetdashboardid");
            }
        }

        [XmlIgnore]
        public Boolean ColumnLinksJsonHasChanged
        {
            get
            {
                return HasChanged("columnlinksjson");
            }
        }

        /// <summary>
        /// Each OldValue property reads the base class's previous value for the same key, converted
        /// to the same type as the current-value property, so old and new can be compared without
        /// reloading the row.
        /// </summary>
        [XmlIgnore]
        public Nullable<Guid> BusinessObjectIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("businessobjectid");
            }
        }

        [XmlIgnore]
        public string NameOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("name");
            }
        }

        [XmlIgnore]
        public string DescriptionOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("description");
            }
        }

        [XmlIgnore]
        public string DataQueryXmlOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("dataqueryxml");
            }
        }

        [XmlIgnore]
        public string LayoutXmlOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("layoutxml");
            }
        }

        [XmlIgnore]
        public Nullable<Guid> OwningUserIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("owninguserid");
            }
        }

        [XmlIgnore]
        public Nullable<Guid> FirstSortFieldIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("firstsortfieldid");
            }
        }

        [XmlIgnore]
        public Nullable<Guid> SecondSortFieldIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("secondsortfieldid");
            }
        }

        [XmlIgnore]
        public Nullable<bool> FirstSortAscendingOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("firstsortascending");
            }
        }

        [XmlIgnore]
        public Nullable<bool> SecondSortAscendingOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("secondsortascending");
            }
        }

        [XmlIgnore]
        public Nullable<bool> InactiveOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("inactive");
            }
        }

        [XmlIgnore]
        public Nullable<bool> ValidForExportOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validforexport");
            }
        }

        [XmlIgnore]
        public string ConditionBuilderXmlOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("conditionbuilderxml");
            }
        }

        [XmlIgnore]
        public string ApiRouteOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("apiroute");
            }
        }

        [XmlIgnore]
        public Nullable<bool> IsAggregateQueryOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("isaggregatequery");
            }
        }

        [XmlIgnore]
        public Nullable<bool> AllowUserDefinedValuesOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("allowuserdefinedvalues");
            }
        }

        [XmlIgnore]
        public string UserDefinedFiltersJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("userdefinedfiltersjson");
            }
        }

        [XmlIgnore]
        public string GridFormatRulesJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("gridformatrulesjson");
            }
        }

        [XmlIgnore]
        public Nullable<Guid> TargetDashboardIdOldValue
        {
            get
            {
                return GetPreviousGuidValue("targetdashboardid");
            }
        }

        [XmlIgnore]
        public string ColumnLinksJsonOldValue
        {
            get
            {
                return GetPreviousFieldValue<string>("columnlinksjson");
            }
        }

        /// <summary>
        /// Methods named ShouldSerialize plus a property name are picked up by XmlSerializer and
        /// Json.NET. Each returns false while its nullable value is null, so the property is
        /// omitted rather than written empty. Every nullable GUID and bool property has one; the
        /// string properties do not.
        /// </summary>
        public Boolean ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId.HasValue;
        }

        public Boolean ShouldSerializeOwningUserId()
        {
            return OwningUserId.HasValue;
        }

        public Boolean ShouldSerializeFirstSortFieldId()
        {
            return FirstSortFieldId.HasValue;
        }

        public Boolean ShouldSerializeSecondSortFieldId()
        {
            return SecondSortFieldId.HasValue;
        }

        public Boolean ShouldSerializeFirstSortAscending()
        {
            return FirstSortAscending.HasValue;
        }

        public Boolean ShouldSerializeSecondSortAscending()
        {
            return SecondSortAscending.HasValue;
        }

        public Boolean ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        public Boolean ShouldSerializeValidForExport()
        {
            return ValidForExport.HasValue;
        }

        public Boolean ShouldSerializeIsAggregateQuery()
        {
            return IsAggregateQuery.HasValue;
        }

        public Boolean ShouldSerializeAllowUserDefinedValues()
        {
            return AllowUserDefinedValues.HasValue;
        }

        public Boolean ShouldSerializeTargetDashboardId()
        {
            return TargetDashboardId.HasValue;
        }

        /// <summary>
        /// Display name of the referenced business object, held by the base class apart from the
        /// GUID. The formatted queries select it under the alias businessobjectid_cwname. It is
        /// excluded from both XML and data-contract output.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessObjectIdName
        {
            get { return GetReferenceFieldValueName("businessobjectid"); }
            set
            {
                SetReferenceFieldValueName("businessobjectid", value);
            }
        }

        /// <summary>
        /// Display name for the owning user; the formatted queries join systemuser and alias its
        /// fullname as owninguserid_cwname.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string OwningUserIdName
        {
            get { return GetReferenceFieldValueName("owninguserid"); }
            set
            {
                SetReferenceFieldValueName("owninguserid", value);
            }
        }

        /// <summary>
        /// Checks the display name, not the GUID column that BusinessObjectIdHasChanged checks, so
        /// the two can differ.
        /// </summary>
        [XmlIgnore]
        public Boolean BusinessObjectIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("businessobjectid");
            }
        }

        [XmlIgnore]
        public Boolean OwningUserIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("owninguserid");
            }
        }

        [XmlIgnore]
        public string BusinessObjectIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("businessobjectid");
            }
        }

        [XmlIgnore]
        public string OwningUserIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("owninguserid");
            }
        }

        /// <summary>
        /// Builds a single-row query: default columns, an And root filter and one equality
        /// condition on the key. With includeFormattedData it also selects the audit columns and
        /// four display names through left joins, so a row whose reference columns are null is
        /// still returned, with null names.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(Enums.LogicalOperator.And);
            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
                // systemuser is joined three times, once per reference column, so each join needs
                // its own alias (systemusercreatedby, systemusermodifiedby,
                // systemuserowninguserid), and each DataField names that alias to pick the right
                // fullname.
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemuserowninguserid", "owninguserid_cwname"));
                // The last argument of each relationship is the join alias that the DataField
                // entries above refer to; renaming one side without the other breaks the match.
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("systemuser", "systemuserid", "owninguserid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemuserowninguserid");
            }
            // Added outside the if, so the key condition applies with or without formatted data.
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Returns the default columns with an empty And filter and no ordering or paging; callers
        /// add their own conditions.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(Enums.LogicalOperator.And);
            return query;
        }

        /// <summary>
        /// Builds the list query from a request: all columns, optional display-name joins, a
        /// default order by name, optional paging, caller sort options, a final key ordering and an
        /// optional name search.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(Enums.LogicalOperator.And);
            // Compared with true, so only an explicit true adds the joins. GetAllFields is already
            // selected here, so unlike the by-id query only the display names and joins are added.
            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemuserowninguserid", "owninguserid_cwname"));
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("systemuser", "systemuserid", "owninguserid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemuserowninguserid");
            }
            // Default sort, discarded when the request supplies its own sort options.
            query.AddThisTableOrder("name");
            // Both PageNumber and RecordsPerPage are read through .Value, so a caller that enables
            // paging must set both.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            // Caller sort options replace the default name ordering instead of being appended to
            // it. Example: a request sorted by description ends with the orders description, then
            // the key, and no name.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The key is always appended last, so rows with equal sort values keep a fixed order
            // and pages neither repeat nor skip rows. With no sort options, the orders end as
            // name, then key.
            query.AddThisTableOrder(query.PrimaryKeyName);

            // A non-empty search adds a nested Or group under the And root. The group holds this
            // single Contains condition on Name in this table's alias, so it acts as a plain
            // substring filter.
            if (request.SearchBy.IsNotEmpty())
            {
                DataFilter filter2 = query.Filter.AddFilter(Enums.LogicalOperator.Or);
                filter2.AddCondition(query.TableAlias, "Name", LorvoVia.Foundation.Enums.ConditionOperatorType.Contains, request.SearchBy);
            }
            return query;
        }

        /// <summary>
        /// Length limits for three text columns: Name 200, Description 500, ApiRoute 450.
        /// ParameterHandler throws when a value is longer, for example a 201-character Name. The
        /// checks run in this order, so the first field that fails is the one reported.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 200);
            ParameterHandler.ThrowIfMaxLengthExceed(Description, "Description", "Validation", 500);
            ParameterHandler.ThrowIfMaxLengthExceed(ApiRoute, "ApiRoute", "Validation", 450);
        }

        /// <summary>
        /// DataContract deserialization creates the object without running the constructor, so the
        /// table and key names are set here before member values are read; otherwise a deserialized
        /// record would lack them.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #region Custom properties
        /// <summary>
        /// Gets the user query
        /// </summary>
        public DataQuery UserQuery
        {
            // Parses DataQueryXml on every read and returns null when no XML is stored. There is
            // no setter, so edits to the returned query do not reach DataQueryXml through this
            // property.
            get
            {
                if (DataQueryXml.IsNotEmpty())
                {
                    return DataQuery.Deserialize(DataQueryXml);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the view layout
        /// </summary>
        public DataViewLayout Layout
        {
            // Follows the same pattern as UserQuery for LayoutXml: parsed on each access, null
            // when no layout is stored, and not written back by this property.
            get
            {
                if (LayoutXml.IsNotEmpty())
                {
                    return DataViewLayout.Deserialize(LayoutXml);
                }
                return null;
            }
        }
        #endregion
    }
}
