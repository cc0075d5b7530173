/*
 * Maps rows of the optionsetvalue table onto an entity whose columns are held as nullable
 * properties, and builds the data queries that load it. Loaded rows come in through SetValue one
 * field at a time, while ToBusinessData copies the properties back out into an
 * OptionSetValueRecord keyed by the same lowercase field names. RetrieveById and RetrieveAll hand
 * queries from RetrieveByIdQuery and RetrieveMultipleQuery(bool) to the platform manager's
 * DbContext cache retrieval methods. The request-based RetrieveMultipleQuery adds joins for
 * display names, sorting, paging, search and parent filtering. OptionSetValueProperties holds the
 * field names and display-name aliases that the DataView columns and callers use.
 */
using System;
using System.Runtime.Serialization;
using Fw = LorvoVia.Foundation;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Interface;
using System.Collections.Generic;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.SystemEntities
{
    #region Primary Object
    [Serializable]
    [DataContract]
    public class  OptionSetValue : MetadataBase
    {
        #region Constructor
        public const string DatabaseTableName = "optionsetvalue";
        public const string DatabasePrimaryKeyName = "optionsetvalueid";

        /// <summary>
        /// Column list for the single-record and cache queries: the primary key followed by the
        /// entity's own columns, without the createdby, createdon, modifiedby and modifiedon audit
        /// columns that GetAllFields adds.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]{DatabasePrimaryKeyName, "availablefornewrecords", "businessmoduleid", "canbecustomized", "code", "displayorder", "enddate", "inactive", "localizedtextid", "numericcode", "optionsetid", "originatingproductid", "startdate", "text", "weightage"};
        }

        /// <summary>
        /// Column list for the request-based RetrieveMultipleQuery; it is the same as GetFields
        /// plus the four audit columns, so 19 names against 15.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]{"availablefornewrecords", "businessmoduleid", "canbecustomized", "code", "createdby", "createdon", "displayorder", "enddate", "inactive", "localizedtextid", "modifiedby", "modifiedon", "numericcode", "optionsetid", DatabasePrimaryKeyName, "originatingproductid", "startdate", "text", "weightage"};
        }

        /// <summary>
        /// Passes the table and key names to the base, which OnDeserializing restores because
        /// deserialization does not run this constructor.
        /// </summary>
        public OptionSetValue() : base(DatabaseTableName, DatabasePrimaryKeyName) { }
        #endregion

        #region Properties
        [DataMember]
        public Guid? OptionSetId {
            get;
            set;
        }

        [DataMember]
        public int? DisplayOrder {
            get;
            set;
        }

        [DataMember]
        public string Text {
            get;
            set;
        }

        [DataMember]
        public string Code {
            get;
            set;
        }

        [DataMember]
        public decimal? Weightage {
            get;
            set;
        }

        [DataMember]
        public bool? AvailableForNewRecords {
            get;
            set;
        }

        [DataMember]
        public int? NumericCode {
            get;
            set;
        }

        [DataMember]
        public bool? CanBeCustomized {
            get;
            set;
        }

        [DataMember]
        public Guid? BusinessModuleId {
            get;
            set;
        }

        [DataMember]
        public DateTime? StartDate {
            get;
            set;
        }

        [DataMember]
        public DateTime? EndDate {
            get;
            set;
        }

        [DataMember]
        public Guid? LocalizedTextId {
            get;
            set;
        }

        [DataMember]
        public bool? Inactive {
            get;
            set;
        }

        /// <summary>
        /// Methods named ShouldSerialize plus a property name follow the convention that
        /// XmlSerializer and Json.NET honour; each one here returns HasValue so null properties are
        /// left out, while Text and Code have no such method.
        /// </summary>
        public bool ShouldSerializeOptionSetId()
        {
            return OptionSetId.HasValue;
        }

        public bool ShouldSerializeDisplayOrder()
        {
            return DisplayOrder.HasValue;
        }

        public bool ShouldSerializeWeightage()
        {
            return Weightage.HasValue;
        }

        public bool ShouldSerializeAvailableForNewRecords()
        {
            return AvailableForNewRecords.HasValue;
        }

        public bool ShouldSerializeNumericCode()
        {
            return NumericCode.HasValue;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }

        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }

        public bool ShouldSerializeStartDate()
        {
            return StartDate.HasValue;
        }

        public bool ShouldSerializeEndDate()
        {
            return EndDate.HasValue;
        }

        public bool ShouldSerializeLocalizedTextId()
        {
            return LocalizedTextId.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Lowercases the field name, so "OptionSetId" and "optionsetid" both match; names not
        /// listed here, such as createdby or any _cwname alias, are ignored without error.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value returns early, so a null column never clears a property that already
            // holds a value.
            if (value == null)
            {
                return;
            }
            switch (field.ToLower())
            {
                case "optionsetid":
                    this.OptionSetId = ToGuid(value);
                    break;
                // The nullable casts unbox directly, so the value must be boxed as the exact type;
                // a boxed long for displayorder or a double for weightage would throw
                // InvalidCastException rather than convert.
                case "displayorder":
                    this.DisplayOrder = (int?)value;
                    break;
                case "text":
                    this.Text = (string)value;
                    break;
                case "code":
                    this.Code = (string)value;
                    break;
                case "weightage":
                    this.Weightage = (decimal?)value;
                    break;
                case "availablefornewrecords":
                    this.AvailableForNewRecords = (bool?)value;
                    break;
                case "numericcode":
                    this.NumericCode = (int?)value;
                    break;
                case "canbecustomized":
                    this.CanBeCustomized = (bool?)value;
                    break;
                case "originatingproductid":
                    this.OriginatingProductId = ToGuid(value);
                    break;
                case "businessmoduleid":
                    this.BusinessModuleId = ToGuid(value);
                    break;
                case "startdate":
                    this.StartDate = (DateTime?)value;
                    break;
                case "enddate":
                    this.EndDate = (DateTime?)value;
                    break;
                case "localizedtextid":
                    this.LocalizedTextId = ToGuid(value);
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                // Allowed as a case label because it is a const; the key is written to both DataId
                // and Id so the two stay equal.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns only the four Guid reference columns by name, case-insensitively; any other
        /// name, including the primary key, gives null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "optionsetid":
                    return this.OptionSetId;
                case "originatingproductid":
                    return this.OriginatingProductId;
                case "businessmoduleid":
                    return this.BusinessModuleId;
                case "localizedtextid":
                    return this.LocalizedTextId;
            }
            return null;
        }

        /// <summary>
        /// Copies every property, null or not, into the record, so a null property becomes an
        /// explicit null entry; the audit columns are not copied.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            OptionSetValueRecord record = new OptionSetValueRecord();
            record["optionsetid"] = this.OptionSetId;
            record["displayorder"] = this.DisplayOrder;
            record["text"] = this.Text;
            record["code"] = this.Code;
            record["weightage"] = this.Weightage;
            record["availablefornewrecords"] = this.AvailableForNewRecords;
            record["numericcode"] = this.NumericCode;
            record["canbecustomized"] = this.CanBeCustomized;
            record["originatingproductid"] = this.OriginatingProductId;
            record["businessmoduleid"] = this.BusinessModuleId;
            record["startdate"] = this.StartDate;
            record["enddate"] = this.EndDate;
            record["localizedtextid"] = this.LocalizedTextId;
            record["inactive"] = this.Inactive;
            // A new entity whose DataId is still Guid.Empty produces a record with no primary key
            // entry at all.
            if (this.DataId != Guid.Empty)
            {
                record[DatabasePrimaryKeyName] = this.DataId;
            }
            // The as cast gives null when T is not a type that OptionSetValueRecord can be
            // assigned to.
            return record as T;
        }

        /// <summary>
        /// Selects the GetFields columns with one equality condition on optionsetvalueid inside an
        /// AND filter.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            query.AddThisTableCondition(DatabasePrimaryKeyName, Fw.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            // Only when inactive records are excluded does a condition inactive = false get added;
            // RetrieveAll passes true, so the cache receives inactive values too.
            if (!includeInactive)
            {
                query.AddThisTableCondition("inactive", Fw.Enums.ConditionOperatorType.Equal, false);
            }
            return query;
        }

        /// <summary>
        /// Unlike the other queries, this one selects the audit columns and shapes the result from
        /// the caller's request.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            // Compared with true so that a null IncludeFormattedData counts as false; each display
            // name comes from a left join, so rows with an empty lookup are still returned.
            if (request.IncludeFormattedData == true)
            {
                // Each alias is the foreign-key field plus _cwname, matching the Name constants in
                // OptionSetValueProperties, for example businessmoduleid becomes
                // businessmoduleid_cwname.
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                // In import mode the creator and modifier name columns and their systemuser joins
                // are skipped.
                if (!importMode)
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                if (!importMode)
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "optionsetoptionsetid", "optionsetid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringlocalizedtextid", "localizedtextid_cwname"));
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                if (!importMode)
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("optionset", "optionsetid", "optionsetid", JoinOperator.LeftJoin, "optionsetoptionsetid");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "localizedtextid", JoinOperator.LeftJoin, "localizedstringlocalizedtextid");
            }
            // Text is the default sort; if the request supplies SortOptions they replace it
            // entirely.
            query.AddThisTableOrder("text");
            if (request.UsePaging)
            {
                // Both PageNumber and RecordsPerPage must hold values whenever UsePaging is set.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The primary key is appended after whichever sort is in force, so two values both
            // titled "Red" always come back in key order and page boundaries stay stable.
            query.AddThisTableOrder(query.PrimaryKeyName);
            // The search is a nested OR group with a single Like condition on Text, joined to the
            // outer AND filter, so it narrows the results together with any parent condition.
            if (request.SearchBy.IsNotEmpty())
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Text", Fw.Enums.ConditionOperatorType.Like, request.SearchBy);
            // A caller-named parent column is checked with ThrowIfInvalidDatabaseObjectName before
            // it is used as a column name.
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                Fw.Exceptions.ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, Fw.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                query.AddThisTableCondition("OptionSetId", Fw.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
            }
            return query;
        }

        /// <summary>
        /// Runs the by-id query through the DbContext cache path and returns the first matching
        /// OptionSetValue.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<OptionSetValue>(this.RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Loads every row, inactive ones included, and upcasts the results into a MetadataBase
        /// list.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> records = new List<MetadataBase>();
            records.AddRange(platformManager.DbContext.RetrieveMultipleForCache<OptionSetValue>(this.RetrieveMultipleQuery(true)));
            return records;
        }

        /// <summary>
        /// Records only the option set and the localized string as dependencies; BusinessModuleId
        /// and OriginatingProductId are not added.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            List<Component> dependencies = new List<Component>();
            this.AppendDependency(dependencies, this.OptionSetId, ProductComponentType.OptionSet);
            this.AppendDependency(dependencies, this.LocalizedTextId, ProductComponentType.LocalizedString);
            return dependencies;
            }
        
        /// <summary>
        /// Runs before members are filled during deserialization and sets the table and key names
        /// the constructor would otherwise have set.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion

        #region View
        /// <summary>
        /// Builds a new view on each access, so changes a caller makes to the returned view do not
        /// carry over to later reads.
        /// </summary>
        public static PublishedDataView DataView {
            get {
                PublishedDataView view = new PublishedDataView();
                view.DefaultView = true;
                view.AddColumn(OptionSetValueProperties.Text, "Text", 300, 1, true);
                view.AddColumn(OptionSetValueProperties.Code, "Code", 100, 2);
                view.AddColumn(OptionSetValueProperties.NumericCode, "Numeric Code", 130, 3);
                view.AddColumn(OptionSetValueProperties.DisplayOrder, "Display Order", 130, 4);
                view.AddColumn(OptionSetValueProperties.AvailableForNewRecords, "Available?", 130, 5, false, DataType.Boolean);
                view.AddColumn(OptionSetValueProperties.StartDate, "Start Date", 130, 5, false, DataType.Date);
                view.AddColumn(OptionSetValueProperties.EndDate, "End Date", 130, 5, false, DataType.Date);
                view.AddColumn(OptionSetValueProperties.CanBeCustomized, "Customizable?", 150, 2, false, DataType.Boolean);
                view.AddStandardColumns();
                return view;
            }
        }
        #endregion
    }
    #endregion

    #region Properties/Fields
    /// <summary>
    /// Field names here are the lowercase strings that SetValue, GetIdValue and ToBusinessData
    /// switch on and key by, so a rename must be made in all of them.
    /// </summary>
    public static class OptionSetValueProperties
    {
        #region Database Table and Field Names
        public static readonly string DatabaseTableName = "optionsetvalue";
        public static readonly string DatabasePrimaryKeyName = "optionsetvalueid";
        #endregion
        #region Primary Fields/Formatted Names
        public static readonly string PrimaryFieldName = "text";
        #endregion
        #region Fields
        public static readonly string OptionSetId = "optionsetid";
        public static readonly string DisplayOrder = "displayorder";
        public static readonly string Text = "text";
        public static readonly string Code = "code";
        public static readonly string Weightage = "weightage";
        public static readonly string AvailableForNewRecords = "availablefornewrecords";
        public static readonly string NumericCode = "numericcode";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string BusinessModuleId = "businessmoduleid";
        public static readonly string StartDate = "startdate";
        public static readonly string EndDate = "enddate";
        public static readonly string LocalizedTextId = "localizedtextid";
        #endregion
        #region Formatted Names For Fields/Relationships
        /// <summary>
        /// These aliases are the third argument of the DataField entries in the request-based
        /// RetrieveMultipleQuery and name the joined display-text columns.
        /// </summary>
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly string OptionSetIdName = "optionsetid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string LocalizedTextIdName = "localizedtextid_cwname";
        #endregion
        #region Field MaxLength
        /// <summary>
        /// Length limits for Text, Code and the joined display-name columns; nothing in this file
        /// enforces them.
        /// </summary>
        public static readonly int Text_MaxLength = 200;
        public static readonly int Code_MaxLength = 50;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        public static readonly int LocalizedTextIdName_MaxLength = 4000;
        public static readonly int OptionSetIdName_MaxLength = 100;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
        #endregion
    }
    #endregion
}
