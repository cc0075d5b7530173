using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities{
    /// <summary>
    /// View describing the layout and data that comprises a DataView
	/// </summary>
    [Serializable]
    [DataContract]
    public class DataView : MetadataBase, ICacheData
    {
		#region constants
        /// <summary>
        /// Name of the underlying database table used by the class
        /// </summary>
        public const string DatabaseTableName = "dataview";

        /// <summary>
        /// Name of the primary key field used by the class
        /// </summary>
        public const string DatabasePrimaryKeyName = "dataviewid";

		#endregion
		
        #region fields


        /// <summary>
        /// Used as a container for DataViewLayout.Deserialize(text) results to act as a local %temporary% object when the layout info is needed to do something
        /// </summary>
        private DataViewLayout _Layout = null;

        #endregion
	
		#region attribute retrieval
		/// <summary>
		/// Gets an array of all attributes to include in a retrieve operation
		/// </summary>
		/// <returns>An array of the attributes</returns>
		private string[] GetFields()
        {
            // Column list for the cache and by-id queries. It leaves out the audit columns
            // createdby, createdon, modifiedby and modifiedon, so records loaded through these
            // queries never have those values. SetValue has no case for those columns either.
            return new string[]{ DatabasePrimaryKeyName,
                "apiroute",
                "availableoffline",
                "businessmoduleid",
                "businessobjectid",
                "canbecustomized",
                "conditionbuilderxml",
                "dataqueryxml",
                "dataviewtype",
                "defaultview",
                "description",
                "displaynameid",
                "firstsortascending",
                "firstsortfieldid",
                "inactive",
                "layoutxml",
                "name",
                "originatingproductid",
                "secondsortascending",
                "secondsortfieldid",
                "securityprofileid",
                "systemcreated",
                "viewforid",
                "visible" };
        }

        /// <summary>
		/// Gets an array of all attributes on the entity
		/// </summary>
		/// <returns>An array of the entity's attributes</returns>
		/// <remarks>This should include all attributes, including non-visible attributes</remarks>
		private string[] GetAllFields()
        {
            // Column list for the paged list query. It is the cache list plus the audit columns,
            // so list results can carry createdby and modifiedby, which the formatted-data joins
            // resolve to names.
            return new string[]{ 
                "apiroute",
                "availableoffline",
                "businessmoduleid",
                "businessobjectid",
                "canbecustomized",
                "conditionbuilderxml",
                "createdby",
                "createdon",
                "dataqueryxml",
                DatabasePrimaryKeyName,
                "dataviewtype",
                "defaultview",
                "description",
                "displaynameid",
                "firstsortascending",
                "firstsortfieldid",
                "inactive",
                "layoutxml",
                "modifiedby",
                "modifiedon",
                "name",
                "originatingproductid",
                "secondsortascending",
                "secondsortfieldid",
                "securityprofileid",
                "systemcreated",
                "viewforid",
                "visible" };
        }
		
		#endregion

        #region constructors

        /// <summary>
        /// Table and key names go to the base class here. OnDeserializing sets them again because
        /// deserialization does not run this constructor.
        /// </summary>
        public DataView()
            : base(DataView.DatabaseTableName, DataView.DatabasePrimaryKeyName){}

		#endregion
		
		#region Properties

        /// <summary>
        /// Gets/sets the BusinessObjectId attribute from the dataview table that identifies the business object
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        /// <summary>
        /// Gets/sets the Name attribute from the dataview table
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets/sets the DisplayNameId attribute from the dataview table
        /// </summary>
        [DataMember]
        public Guid? DisplayNameId { get; set; }

        /// <summary>
        /// Gets/sets the Description attribute from the dataview table
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets/sets the DataViewType attribute from the dataview table
        /// </summary>
        [DataMember]
        public int? DataViewType { get; set; }

        /// <summary>
        /// Gets/sets the DataQueryXml attribute from the dataview table that identifies the query to round that powers this view
        /// </summary>
        [DataMember]
        public string DataQueryXml { get; set; }

        /// <summary>
        /// Gets/sets the DefaultView attribute from the dataview table that identifies this as the default view when initially showing pages
        /// </summary>
        [DataMember]
        public bool? DefaultView { get; set; }

        /// <summary>
        /// Gets/sets the FirstSortFieldId attribute from the dataview table
        /// </summary>
        [DataMember]
        public Guid? FirstSortFieldId { get; set; }

        /// <summary>
        /// Gets/sets the FirstSortAscending attribute from the dataview table
        /// </summary>
        [DataMember]
        public bool? FirstSortAscending { get; set; }

        /// <summary>
        /// Gets/sets the SecondSortFieldId attribute from the dataview table
        /// </summary>
        [DataMember]
        public Guid? SecondSortFieldId { get; set; }

        /// <summary>
        /// Gets/sets the SecondSortAscending attribute from the dataview table
        /// </summary>
        [DataMember]
        public bool? SecondSortAscending { get; set; }

        /// <summary>
        /// Gets/sets the SystemCreated attribute from the dataview table that identifies this as a system-created dataview
        /// </summary>
        [DataMember]
        public bool? SystemCreated { get; set; }

        /// <summary>
        /// Gets/sets the ViewForId attribute from the dataview table that identifies what "view for" value is configured for this particular view
        /// </summary>
        [DataMember]
        public int? ViewForId { get; set; }

        /// <summary>
        /// Gets/sets the AvailableOffline attribute from the dataview table
        /// </summary>
        [DataMember]
        public bool? AvailableOffline { get; set; }

        /// <summary>
        /// Gets/sets the LayoutXml attribute from the dataview table that identifies the layout information that controls how the rows are rendered in the UI
        /// </summary>
        [DataMember]
        public string LayoutXml { get; set; }

        /// <summary>
        /// Gets/sets the CanBeCustomized attribute from the dataview table that identifies if the dataview can be customized by an administrator
        /// </summary>
        [DataMember]
        public bool? CanBeCustomized { get; set; }

        /// <summary>
        /// Gets/sets the BusinessModuleId attribute from the dataview table that identifies what business module this view belongs to
        /// </summary>
        [DataMember]
        public Guid? BusinessModuleId { get; set; }

        /// <summary>
        /// Gets/sets the Visible attribute from the dataview table
        /// </summary>
        [DataMember]
        public bool? Visible { get; set; }

        /// <summary>
        /// Gets/sets the SecurityProfileId attribute from the dataview table
        /// </summary>
        [DataMember]
        public Guid? SecurityProfileId { get; set; }

        /// <summary>
        /// Gets/sets the ConditionBuilderXml attribute from the dataview table that identifies the xml configuration that controls conditions on this view
        /// </summary>
        [DataMember]
        public string ConditionBuilderXml { get; set; }

        /// <summary>
        /// Gets/sets the ApiRoute attribute from the dataview table that identifies the api route that this view will use to store and retrieve it's rows
        /// </summary>
        [DataMember]
        public string ApiRoute { get; set; }

        /// <summary>
        /// Gets/sets the Inactive attribute from the dataview table
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }

        #endregion

        #region setters needed for JSON serialization only

        /// <summary>
        /// Returns true if the BusinessObjectId property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeBusinessObjectId() {
            // Newtonsoft.Json calls a ShouldSerialize<Property> method by naming convention, so a
            // null value is left out of the JSON. The string properties have no such method, so
            // their nulls are still written.
            return BusinessObjectId.HasValue;
        }
        /// <summary>
        /// Returns true if the DisplayNameId property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeDisplayNameId() {
            return DisplayNameId.HasValue;
        }
        /// <summary>
        /// Returns true if the DataViewType property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeDataViewType() {
            return DataViewType.HasValue;
        }
        /// <summary>
        /// Returns true if the DefaultView property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeDefaultView() {
            return DefaultView.HasValue;
        }
        /// <summary>
        /// Returns true if the FirstSortFieldId property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeFirstSortFieldId() {
            return FirstSortFieldId.HasValue;
        }
        /// <summary>
        /// Returns true if the FirstSortAscending property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeFirstSortAscending() {
            return FirstSortAscending.HasValue;
        }
        /// <summary>
        /// Returns true if the SecondSortFieldId property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeSecondSortFieldId() {
            return SecondSortFieldId.HasValue;
        }
        /// <summary>
        /// Returns true if the SecondSortAscending property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeSecondSortAscending() {
            return SecondSortAscending.HasValue;
        }
        /// <summary>
        /// Returns true if the SystemCreated property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeSystemCreated() {
            return SystemCreated.HasValue;
        }
        /// <summary>
        /// Returns true if the ViewForId property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeViewForId() {
            return ViewForId.HasValue;
        }
        /// <summary>
        /// Returns true if the AvailableOffline property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeAvailableOffline() {
            return AvailableOffline.HasValue;
        }
        /// <summary>
        /// Returns true if the CanBeCustomized property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeCanBeCustomized() {
            return CanBeCustomized.HasValue;
        }
        /// <summary>
        /// Returns true if the BusinessModuleId property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeBusinessModuleId() {
            return BusinessModuleId.HasValue;
        }
        /// <summary>
        /// Returns true if the Visible property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeVisible() {
            return Visible.HasValue;
        }
        /// <summary>
        /// Returns true if the SecurityProfileId property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeSecurityProfileId() {
            return SecurityProfileId.HasValue;
        }
        /// <summary>
        /// Returns true if the Inactive property should be serialized as it's not set to null 
        /// </summary>
        public bool ShouldSerializeInactive() {
            return Inactive.HasValue;
        }

        /// <summary>
        /// Updates underlying values by database field name
        /// </summary>
        /// <param name="field">Name of the field to update the value of</param>
        /// <param name="value">Value to update the field to</param>
        internal override void SetValue(string field, object value)
        {
            // A null value returns early, so a null column never clears a value already set on
            // this instance.
            if (value == null) { return; }

            // Field names are matched case-insensitively. A name with no case, such as createdby
            // or modifiedon, is ignored without error.
            switch (field.ToLower())
            {
                case "businessobjectid":
                    this.BusinessObjectId = ToGuid(value);
                    return;
                case "name":
                    this.Name = (string)value;
                    return;
                case "displaynameid":
                    this.DisplayNameId = ToGuid(value);
                    return;
                case "description":
                    this.Description = (string)value;
                    return;
                case "dataviewtype":
                    // This is a direct unboxing cast, so the value must be a boxed int. A boxed
                    // long or short throws InvalidCastException. The bool? casts below need a
                    // boxed bool in the same way.
                    this.DataViewType = (int?)value;
                    return;
                case "dataqueryxml":
                    this.DataQueryXml = (string)value;
                    return;
                case "defaultview":
                    this.DefaultView = (bool?)value;
                    return;
                case "firstsortfieldid":
                    this.FirstSortFieldId = ToGuid(value);
                    return;
                case "firstsortascending":
                    this.FirstSortAscending = (bool?)value;
                    return;
                case "secondsortfieldid":
                    this.SecondSortFieldId = ToGuid(value);
                    return;
                case "secondsortascending":
                    this.SecondSortAscending = (bool?)value;
                    return;
                case "systemcreated":
                    this.SystemCreated = (bool?)value;
                    return;
                case "viewforid":
                    this.ViewForId = (int?)value;
                    return;
                case "availableoffline":
                    this.AvailableOffline = (bool?)value;
                    return;
                case "layoutxml":
                    this.LayoutXml = (string)value;
                    return;
                case "canbecustomized":
                    this.CanBeCustomized = (bool?)value;
                    return;
                case "originatingproductid":
                    this.OriginatingProductId = ToGuid(value);
                    return;
                case "businessmoduleid":
                    this.BusinessModuleId = ToGuid(value);
                    return;
                case "visible":
                    this.Visible = (bool?)value;
                    return;
                case "securityprofileid":
                    this.SecurityProfileId = ToGuid(value);
                    return;
                case "conditionbuilderxml":
                    this.ConditionBuilderXml = (string)value;
                    return;
                case "apiroute":
                    this.ApiRoute = (string)value;
                    return;
                case "inactive":
                    this.Inactive = (bool?)value;
                    return;
                case DataView.DatabasePrimaryKeyName:
                    // The key must convert to a Guid, because .Value throws if ToGuid returns
                    // null. DataId and Id are kept equal.
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    return;
            }
        }

        /// <summary>
        /// Returns underlying values by database field name used by some areas to sort resulting data 
        /// </summary>
        /// <param name="fieldName">Fieldname to extract value for</param>
        internal override Guid? GetIdValue(string fieldName)
        {
            // Only Guid-valued columns are answered here. Any other name, including the primary
            // key, gives null.
            switch (fieldName.ToLower())
            {
                case "businessobjectid":
                    return this.BusinessObjectId;
                case "displaynameid":
                    return this.DisplayNameId;
                case "firstsortfieldid":
                    return this.FirstSortFieldId;
                case "secondsortfieldid":
                    return this.SecondSortFieldId;
                case "originatingproductid":
                    return this.OriginatingProductId;
                case "businessmoduleid":
                    return this.BusinessModuleId;
                case "securityprofileid":
                    return this.SecurityProfileId;
                default:
                    return null;
            }
        }

        #endregion
		
		#region data transformations and queries

        /// <summary>
        /// Converts values into a record to be searialized for sending to the TorroVo server
        /// </summary>
        /// <typeparam name="T">Expected to be a DataViewRecord, returns null if another type</typeparam>
        public override T ToBusinessData<T>()
        {
            var data = new DataViewRecord();

            // Every property is written even when it is null, so the record always carries all of
            // these keys. Only the primary key is conditional.
            data["businessobjectid"] = this.BusinessObjectId;
            data["name"] = this.Name;
            data["displaynameid"] = this.DisplayNameId;
            data["description"] = this.Description;
            data["dataviewtype"] = this.DataViewType;
            data["dataqueryxml"] = this.DataQueryXml;
            data["defaultview"] = this.DefaultView;
            data["firstsortfieldid"] = this.FirstSortFieldId;
            data["firstsortascending"] = this.FirstSortAscending;
            data["secondsortfieldid"] = this.SecondSortFieldId;
            data["secondsortascending"] = this.SecondSortAscending;
            data["systemcreated"] = this.SystemCreated;
            data["viewforid"] = this.ViewForId;
            data["availableoffline"] = this.AvailableOffline;
            data["layoutxml"] = this.LayoutXml;
            data["canbecustomized"] = this.CanBeCustomized;
            data["originatingproductid"] = this.OriginatingProductId;
            data["businessmoduleid"] = this.BusinessModuleId;
            data["visible"] = this.Visible;
            data["securityprofileid"] = this.SecurityProfileId;
            data["conditionbuilderxml"] = this.ConditionBuilderXml;
            data["apiroute"] = this.ApiRoute;
            data["inactive"] = this.Inactive;

            // The key is written only once an id is set. A new view with an empty DataId is
            // therefore sent without a dataviewid entry.
            if (this.DataId != Guid.Empty) { data[DataView.DatabasePrimaryKeyName] = this.DataId; }

            // The as cast gives null rather than throwing when T is not compatible with
            // DataViewRecord.
            return data as T;
        }

        /// <summary>
		/// Builds a query to retrieve a single record by the primary key
		/// </summary>
		/// <param name="id">Primary key value to filter the query on</param>
		internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery query = new DataQuery(DataView.DatabaseTableName, GetFields()) 
            {
                PrimaryKeyName = DataView.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };

            // There is only one condition, so the And filter matches at most the single row with
            // this key.
            query.AddThisTableCondition(DataView.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
		/// Builds a query to retrieve records for the cache
		/// </summary>
		/// <param name="includeInactive">Whether or not to include inactive records</param>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DataView.DatabaseTableName, GetFields()) 
            {
                PrimaryKeyName = DataView.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };
                    
            // just return the records, don't bother sorting them

            if (!includeInactive)
            {
                // This comparison is skipped when inactive rows are wanted, so both active and
                // inactive views are returned.
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }
            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            // The list query uses the full column list, unlike the cache queries.
            DataQuery query = new DataQuery(DataView.DatabaseTableName, GetAllFields()) 
            {
                PrimaryKeyName = DataView.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };

            // Each extra _cwname field reads from a join alias added below. The alias in the
            // DataField and the alias in AddThisTableRelationship must match exactly, or the field
            // refers to a join that does not exist.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                // Joins on the other tables only supply display names. They are left joins, so a
                // view whose lookup column is null or unmatched is still returned, with a null
                // _cwname value.
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringdisplaynameid", "displaynameid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
                // In import mode the created-by and modified-by names are not resolved. The field
                // and its join are skipped under the same condition, so neither exists without the
                // other.
                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }
                if (!importMode)
                {
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectfieldfirstsortfieldid", "firstsortfieldid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectfieldsecondsortfieldid", "secondsortfieldid_cwname"));

                // The last argument is false on every join; these calls are kept uniform.
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "displaynameid", JoinOperator.LeftJoin, "localizedstringdisplaynameid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid", false);
                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                }
                if (!importMode)
                {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                }
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                // businessobjectfield is joined twice, once for each sort field. The two aliases
                // keep the joins apart so each _cwname reads its own field.
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "firstsortfieldid", JoinOperator.LeftJoin, "businessobjectfieldfirstsortfieldid", false);
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "secondsortfieldid", JoinOperator.LeftJoin, "businessobjectfieldsecondsortfieldid", false);
                
                // dataviewtype and viewforid hold numeric codes rather than ids. Their display
                // text comes from optionsetvalue rows of a fixed option set, joined where
                // numericcode equals the column.
                query.Fields.Add(new DataField("text", "optionsetvaluedataviewtype", "dataviewtype_cwname"));
                // The optionsetid filter limits the join to a single option set. Without it, a
                // numericcode shared with another set could match several rows and duplicate the
                // view.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluedataviewtype", "optionsetid", JoinOperator.LeftJoin, new Guid("55d5988f-bafe-e811-9c08-1866da1e4209"), false).AddFieldJoin("numericcode", DataView.DatabaseTableName, "dataviewtype");
                query.Fields.Add(new DataField("text", "optionsetvalueviewforid", "viewforid_cwname"));
                // This join works the same way as the type join, with its own option set id and
                // alias, so the two code lookups stay apart.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueviewforid", "optionsetid", JoinOperator.LeftJoin, new Guid("e06372cb-bcfe-e811-9c08-1866da1e4209"), false).AddFieldJoin("numericcode", DataView.DatabaseTableName, "viewforid");
            }

            // Name ascending is the default order. Caller sort options replace it entirely below.
            query.AddThisTableOrder("name", SortOrder.Ascending);

            if (request.UsePaging)
            {
                // If UsePaging is set without a page number or page size, .Value throws.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Caller sort options replace the default order rather than being added after it.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is appended after any sort so the order is total. For example, two
            // views both named "Active" always come back in the same order, which keeps pages from
            // repeating or skipping rows.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            if (request.SearchBy.IsNotEmpty())
            {
                // The search goes into an Or sub-filter under the top-level And. With only one
                // condition it matches names containing the text, and the sub-filter still
                // combines with the parent filter by And.
                DataFilter filter = query.Filter.AddFilter(LogicalOperator.Or);
                
                filter.AddCondition(query.TableAlias, "Name", ConditionOperatorType.Contains, request.SearchBy);
            }

            if (request.ParentIdFieldName.IsNotEmpty())
            {
                // A parent field name with no ParentId adds no parent filter at all.
                if (request.ParentId != null)
                {
                    // The field name comes from the request and is used as a column name, so it is
                    // checked before it reaches the query.
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            else if (request.ParentId != null)
            {
                // Backward compability, Filter Titles/Descriptions and Dataview Fields via parent entity id.
                query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }
		
		/// <summary>
		/// Retrieves a single record by the primary key and populates the underlying class
		/// </summary>
		/// <param name="id">Primary key of the record to retrieve</param>
		/// <param name="platformManager">An interface to the platform manager used for actions</param>
		/// <remarks>This method will come from the DataObjectCache, which should include all available fields</remarks>
		internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            // Only the cache column list is used, so the audit columns are not filled on the
            // returned view.
            return platformManager.DbContext.RetrieveFirstForCache<DataView>(RetrieveByIdQuery(id));
        }

        /// <summary>
		/// Retrieves all records and populates results to underlying classes
		/// </summary>
		/// <param name="platformManager">An interface to the platform manager used for actions</param>
		/// <remarks>This method will come from the DataObjectCache, which should include all available fields</remarks>
		internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> records = new List<MetadataBase>();

            // The argument true includes inactive views, so the cache holds every view whatever
            // its state.
            records.AddRange(platformManager.DbContext.RetrieveMultipleForCache<DataView>(RetrieveMultipleQuery(true)));

            return records;
        }

        /// <summary>
		/// Returns a list of all components which this component depends on
		/// </summary>
		/// <remarks>Include only top-level components. Only include child components if they are stored in their own database table</remarks>
		internal override List<Component> GetDependencies()
        {
            List<Component> dependencies = new List<Component>();

            // A null id adds no entry. Only these five references are reported. BusinessModuleId
            // and OriginatingProductId are not listed as dependencies.
            AppendDependency(dependencies, this.DisplayNameId, ProductComponentType.LocalizedString);
            AppendDependency(dependencies, this.BusinessObjectId, ProductComponentType.BusinessObject);
            AppendDependency(dependencies, this.SecurityProfileId, ProductComponentType.SecurityProfile);
            AppendDependency(dependencies, this.FirstSortFieldId, ProductComponentType.BusinessObjectField);
            AppendDependency(dependencies, this.SecondSortFieldId, ProductComponentType.BusinessObjectField);

            return dependencies;
        }

        /// <summary>
        /// This runs before members are read. The constructor is not called during DataContract
        /// deserialization, so the table and key names must be restored here or the instance would
        /// have none.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion

        #region ICacheData Members

        /// <summary>
        /// Cache entries are keyed only by id. Name and group lookups are all turned off, which is
        /// why the group ids below are empty.
        /// </summary>
        public bool StoreByName
        {
            get { return false; }
        }

        public bool StoreByGroupId1
        {
            get { return false; }
        }

        public bool StoreByGroupId2
        {
            get { return false; }
        }
        
        /// <summary>
        /// Guid.Empty goes with StoreByGroupId1 being false. A change here needs StoreByGroupId1
        /// changed as well.
        /// </summary>
        public Guid CacheGroupId1
        {
            get { return Guid.Empty; }
        }

        public Guid CacheGroupId2
        {
            get { return Guid.Empty; }
        }

        /// <summary>
        /// An empty field name goes with grouping being off.
        /// </summary>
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

        /// <summary>
        /// The argument is the source type and this instance is the target. Search-results layouts
        /// copy only to search-results views. Main, Related and Lookup layouts copy to any view
        /// except search results. Every other source type gives false.
        /// </summary>
        internal bool IsValidViewForLayoutCopy(DataViewType type)
        {
            switch (type)
            {
                case Enums.DataViewType.Main:
                case Enums.DataViewType.Related:
                case Enums.DataViewType.Lookup:
                    // Check if target view(copy to) is search results.
                    return ViewType != Enums.DataViewType.SearchResults;
                case Enums.DataViewType.SearchResults:
                    // Check if target view(copy to) is search results.
                    return ViewType == Enums.DataViewType.SearchResults;
                default:
                    break;
            }

            return false;
        }
        public DataViewType ViewType
        {
            // The stored int is cast without a range check, so a code outside the enum comes back
            // as an undefined DataViewType value rather than Unknown.
            get { return DataViewType.HasValue? (DataViewType)DataViewType : Enums.DataViewType.Unknown; }
            set
            {
                // Setting Unknown is ignored. It neither clears DataViewType nor stores the
                // Unknown code, so this setter cannot reset the value to null.
                if (value != Enums.DataViewType.Unknown)
                {
                    DataViewType = (int)value;
                }
            }
        }

        public ViewForType ViewFor
        {
            // This follows the same rule as ViewType. A null ViewForId reads as Unknown, and any
            // other code is cast unchecked.
            get { return ViewForId.HasValue ? (ViewForType)ViewForId : Enums.ViewForType.Unknown; }
            set
            {
                // Assigning Unknown leaves ViewForId unchanged.
                if (value != Enums.ViewForType.Unknown)
                {
                    ViewForId = (int)value;
                }
            }
        }

        public DataViewLayout Layout
        {
            get
            {
                // The parsed layout is kept after the first read. Later changes to LayoutXml do
                // not affect a layout already cached on this instance.
                if (_Layout != null) { return _Layout; }

                // Empty XML gives null and nothing is cached, so the check runs again on each
                // read.
                if (LayoutXml.IsEmpty()) { return null; }

                _Layout = DataViewLayout.Deserialize(LayoutXml);
                return _Layout;
            }
        }

        public DataQuery DataQuery
        {
            get
            {
                if (DataQueryXml.IsNotEmpty())
                {
                    // The XML is parsed again on every read, and nothing is cached. Each access
                    // returns a new object, and changes made to it are not written back to
                    // DataQueryXml.
                    return DataQuery.Deserialize(DataQueryXml);
                }

                return null;
            }
        }

        public static PublishedDataView View
        {
            get
            {
                // A new view is built on every access, so callers may change it freely.
                PublishedDataView view = new PublishedDataView();
                view.DefaultView = true;

                // Columns are added in this order after the name column. The display-name, type,
                // view-for, security-profile and business-module columns read the _cwname fields,
                // which the list query fills only when formatted data is requested.
                view.AddColumn(DataViewProperties.Name, "Name", 350, 4);
                view.AddColumn(DataViewProperties.DisplayNameIdName, "Display Name", 350, 4, true);
                view.AddColumn(DataViewProperties.DataViewTypeName, "Type", 150, 6);
                view.AddColumn(DataViewProperties.ViewForIdName, "For", 200, 6);
                view.AddColumn(DataViewProperties.DefaultView, "Default?", 100, 7, false, TorroVo.Sdk.Enums.DataType.Boolean);
                view.AddColumn(DataViewProperties.AvailableOffline, "Available Offline?", 100, 7, false, TorroVo.Sdk.Enums.DataType.Boolean);
                view.AddColumn(DataViewProperties.Visible, "Visible", 100, 7, false, TorroVo.Sdk.Enums.DataType.Boolean);
                view.AddColumn(DataViewProperties.SecurityProfileIdName, "Security Profile", 150, 8);
                view.AddColumn(DataViewProperties.BusinessModuleIdName, "Business Module", 150, 8);

                // The standard columns are added after the view-specific ones.
                view.AddStandardColumns();

                return view;
            }
        }
    }

    /// <summary>
    /// Property name constants for entity fields
    /// </summary>
    public static class DataViewProperties
    {
        /// <summary>
        /// Name of the underlying database table used by the entity
        /// </summary>
        public static readonly string DatabaseTableName = "dataview";
        /// <summary>
        /// Name of the primary key field used by the entity
        /// </summary>
        public static readonly string DatabasePrimaryKeyName = "dataviewid";
        /// <summary>
        /// Name of the primary field used by the entity
        /// </summary>
        public static readonly string PrimaryFieldName = "name";
        /// <summary>
        /// Field name for BusinessObjectId
        /// </summary>
        public static readonly string BusinessObjectId = "businessobjectid";
        /// <summary>
        /// Field name for Name
        /// </summary>
        public static readonly string Name = "name";
        /// <summary>
        /// Field name for DisplayNameId
        /// </summary>
        public static readonly string DisplayNameId = "displaynameid";
        /// <summary>
        /// Field name for Description
        /// </summary>
        public static readonly string Description = "description";
        /// <summary>
        /// Field name for DataViewType
        /// </summary>
        public static readonly string DataViewType = "dataviewtype";
        /// <summary>
        /// Field name for DataQueryXml
        /// </summary>
        public static readonly string DataQueryXml = "dataqueryxml";
        /// <summary>
        /// Field name for DefaultView
        /// </summary>
        public static readonly string DefaultView = "defaultview";
        /// <summary>
        /// Field name for FirstSortFieldId
        /// </summary>
        public static readonly string FirstSortFieldId = "firstsortfieldid";
        /// <summary>
        /// Field name for FirstSortAscending
        /// </summary>
        public static readonly string FirstSortAscending = "firstsortascending";
        /// <summary>
        /// Field name for SecondSortFieldId
        /// </summary>
        public static readonly string SecondSortFieldId = "secondsortfieldid";
        /// <summary>
        /// Field name for SecondSortAscending
        /// </summary>
        public static readonly string SecondSortAscending = "secondsortascending";
        /// <summary>
        /// Field name for SystemCreated
        /// </summary>
        public static readonly string SystemCreated = "systemcreated";
        /// <summary>
        /// Field name for ViewForId
        /// </summary>
        public static readonly string ViewForId = "viewforid";
        /// <summary>
        /// Field name for AvailableOffline
        /// </summary>
        public static readonly string AvailableOffline = "availableoffline";
        /// <summary>
        /// Field name for LayoutXml
        /// </summary>
        public static readonly string LayoutXml = "layoutxml";
        /// <summary>
        /// Field name for CanBeCustomized
        /// </summary>
        public static readonly string CanBeCustomized = "canbecustomized";
        /// <summary>
        /// Field name for OriginatingProductId
        /// </summary>
        public static readonly string OriginatingProductId = "originatingproductid";
        /// <summary>
        /// Field name for BusinessModuleId
        /// </summary>
        public static readonly string BusinessModuleId = "businessmoduleid";
        /// <summary>
        /// Field name for Visible
        /// </summary>
        public static readonly string Visible = "visible";
        /// <summary>
        /// Field name for SecurityProfileId
        /// </summary>
        public static readonly string SecurityProfileId = "securityprofileid";
        /// <summary>
        /// Field name for ConditionBuilderXml
        /// </summary>
        public static readonly string ConditionBuilderXml = "conditionbuilderxml";
        /// <summary>
        /// Field name for ApiRoute
        /// </summary>
        public static readonly string ApiRoute = "apiroute";
        /// <summary>
        /// Field name for OriginatingProductIdName
        /// </summary>
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        /// <summary>
        /// Field name for DisplayNameIdName
        /// </summary>
        public static readonly string DisplayNameIdName = "displaynameid_cwname";
        /// <summary>
        /// Field name for BusinessObjectIdName
        /// </summary>
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
        /// <summary>
        /// Field name for SecurityProfileIdName
        /// </summary>
        public static readonly string SecurityProfileIdName = "securityprofileid_cwname";
        /// <summary>
        /// Field name for BusinessModuleIdName
        /// </summary>
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        /// <summary>
        /// Field name for FirstSortFieldIdName
        /// </summary>
        public static readonly string FirstSortFieldIdName = "firstsortfieldid_cwname";
        /// <summary>
        /// Field name for SecondSortFieldIdName
        /// </summary>
        public static readonly string SecondSortFieldIdName = "secondsortfieldid_cwname";
        /// <summary>
        /// Field name for DataViewTypeName
        /// </summary>
        public static readonly string DataViewTypeName = "dataviewtype_cwname";
        /// <summary>
        /// Field name for ViewForIdName
        /// </summary>
        public static readonly string ViewForIdName = "viewforid_cwname";


        /// <summary>
        /// Maximum string length for Name
        /// </summary>
        public static readonly int Name_MaxLength = 200;
        /// <summary>
        /// Maximum string length for Description
        /// </summary>
        public static readonly int Description_MaxLength = 500;
        /// <summary>
        /// Maximum string length for ApiRoute
        /// </summary>
        public static readonly int ApiRoute_MaxLength = 450;
        /// <summary>
        /// Maximum string length for BusinessModuleIdName
        /// </summary>
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        /// <summary>
        /// Maximum string length for BusinessObjectIdName
        /// </summary>
        public static readonly int BusinessObjectIdName_MaxLength = 128;
        /// <summary>
        /// Maximum string length for FirstSortFieldIdName
        /// </summary>
        public static readonly int FirstSortFieldIdName_MaxLength = 128;
        /// <summary>
        /// Maximum string length for SecondSortFieldIdName
        /// </summary>
        public static readonly int SecondSortFieldIdName_MaxLength = 128;
        /// <summary>
        /// Maximum string length for DisplayNameIdName
        /// </summary>
        public static readonly int DisplayNameIdName_MaxLength = 4000;
        /// <summary>
        /// Maximum string length for OriginatingProductIdName
        /// </summary>
        public static readonly int OriginatingProductIdName_MaxLength = 200;
        /// <summary>
        /// Maximum string length for SecurityProfileIdName
        /// </summary>
        public static readonly int SecurityProfileIdName_MaxLength = 200;
    }
}
