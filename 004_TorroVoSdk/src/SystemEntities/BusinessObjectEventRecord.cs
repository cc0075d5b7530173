/*
 * Maps one row of the businessobjectevent table onto typed properties and builds the queries and
 * checks used to read and write it. Every property reads or writes the inherited column store by
 * column name. Parallel members expose whether each column changed, its previous value and, for
 * reference columns, a display name. The query methods build DataQuery objects from two column
 * lists and, when formatted data is requested, add left joins that pull display text for
 * referenced rows. Create and update both run the base validation first, then the same
 * required-field, range and length rules.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Query;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Helpers;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable, DataContract]
    public class BusinessObjectEventRecord : BusinessData
    {
        #region Constants
        /// <summary>
        /// Passed to the base constructor and used as the root table of every query built here;
        /// OnDeserializing sets it again because deserialization skips the constructor.
        /// </summary>
        public const string DatabaseTableName = "businessobjectevent";
        /// <summary>
        /// Key column used by the base constructor, by the queries' PrimaryKeyName and by the by-id
        /// condition and final sort key.
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessobjecteventid";
        #endregion

        #region Private
        /// <summary>
        /// Core columns: the primary key plus the nine data and reference columns, without the four
        /// audit columns createdby, createdon, modifiedby and modifiedon. The by-id query and the
        /// parameterless list query start from this list.
        /// </summary>
        private String[] GetFields()
        {
            String[] field = { DatabasePrimaryKeyName,"businessmoduleid",
                "businessobjectid","description","eventtypeid",
                "executeorder","inactive","name",
                "originatingproductid","plugintypeid"
            };

            return field;
        }
        /// <summary>
        /// The same ten columns plus the four audit columns, fourteen in all. The request-based
        /// list query always selects these, and the by-id query adds them only when formatted data
        /// is requested.
        /// </summary>
        private String[] GetAllFields()
        {
            String[] field = {"businessmoduleid", DatabasePrimaryKeyName, "businessobjectid", "createdby", "createdon",
                "description","eventtypeid",
                "executeorder","inactive","modifiedby",
                "modifiedon","name","originatingproductid","plugintypeid"
            };

            return field;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Tells the base class which table and key column this record is bound to.
        /// </summary>
        public BusinessObjectEventRecord() : base(DatabaseTableName, DatabasePrimaryKeyName){}
        #endregion

        #region Properties
        /// <summary>
        /// Each property below is a typed view over the inherited column store. The getter converts
        /// the stored value for the named column, and the setter writes through the indexer.
        /// IgnoreDataMember keeps the property itself out of data contract output.
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectId
        {
            get { return GetGuidValue("businessobjectid"); }
            set { this["businessobjectid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? PluginTypeId
        {
            get { return GetGuidValue("plugintypeid"); }
            set { this["plugintypeid"] = value; }
        }
        [IgnoreDataMember]
        public int? EventTypeId
        {
            get { return GetFieldValue<int?>("eventtypeid"); }
            set { this["eventtypeid"] = value; }
        }
        [IgnoreDataMember]
        public int? ExecuteOrder
        {
            get { return GetFieldValue<int?>("executeorder"); }
            set { this["executeorder"] = value; }
        }
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<String>("name"); }
            set { this["name"] = value; }
        }
        [IgnoreDataMember]
        public string Description
        {
            get { return GetFieldValue<String>("description"); }
            set { this["description"] = value; }
        }
        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            get { return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? BusinessModuleId
        {
            get { return GetGuidValue("businessmoduleid"); }
            set { this["businessmoduleid"] = value; }
        }
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        #endregion

        #region Change Tracking
        /// <summary>
        /// Each flag passes its column name to the inherited HasChanged; XmlIgnore keeps these
        /// read-only flags out of XML output.
        /// </summary>
        [XmlIgnore]
        public Boolean BusinessObjectIdHasChanged
        {
            get { return HasChanged("businessobjectid"); }
        }
        [XmlIgnore]
        public Boolean PluginTypeIdHasChanged
        {
            get { return HasChanged("plugintypeid"); }
        }
        [XmlIgnore]
        public Boolean EventTypeIdHasChanged
        {
            get { return HasChanged("eventtypeid"); }
        }
        [XmlIgnore]
        public Boolean ExecuteOrderHasChanged
        {
            get { return HasChanged("executeorder"); }
        }
        [XmlIgnore]
        public Boolean NameHasChanged
        {
            get { return HasChanged("name"); }
        }
        [XmlIgnore]
        public Boolean DescriptionHasChanged
        {
            get { return HasChanged("description"); }
        }
        [XmlIgnore]
        public Boolean OriginatingProductIdHasChanged
        {
            get { return HasChanged("originatingproductid"); }
        }
        [XmlIgnore]
        public Boolean BusinessModuleIdHasChanged
        {
            get { return HasChanged("businessmoduleid"); }
        }
        [XmlIgnore]
        public Boolean InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }
        #endregion

        #region Change Tracking Old Values
        /// <summary>
        /// Previous values come from the inherited change tracking, read with the same typed
        /// conversion as the matching current-value getter.
        /// </summary>
        [XmlIgnore]
        public Guid? BusinessObjectIdOldValue
        {
            get { return GetPreviousGuidValue("businessobjectid"); }
        }
        [XmlIgnore]
        public Guid? PluginTypeIdOldValue
        {
            get { return GetPreviousGuidValue("plugintypeid"); }
        }
        [XmlIgnore]
        public int? EventTypeIdOldValue
        {
            get { return GetPreviousFieldValue<int?>("eventtypeid"); }
        }
        [XmlIgnore]
        public int? ExecuteOrderOldValue
        {
            get { return GetPreviousFieldValue<int?>("executeorder"); }
        }
        [XmlIgnore]
        public String NameOldValue
        {
            get { return GetPreviousFieldValue<String>("name"); }
        }
        [XmlIgnore]
        public String DescriptionOldValue
        {
            get { return GetPreviousFieldValue<String>("description"); }
        }
        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get { return GetPreviousGuidValue("originatingproductid"); }
        }
        [XmlIgnore]
        public Guid? BusinessModuleIdOldValue
        {
            get { return GetPreviousGuidValue("businessmoduleid"); }
        }
        [XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return GetPreviousFieldValue<bool?>("inactive"); }
        }
        #endregion

        #region Serialization
        // Serialization Helpers	
        public bool ShouldSerializeBusinessObjectId()
        {
            // XmlSerializer calls a method named ShouldSerialize plus the property name to decide
            // whether to write that property, so a null value is left out of the XML. Name and
            // Description have no such method here.
            return BusinessObjectId.HasValue;
        }
        public bool ShouldSerializePluginTypeId()
        {
            return PluginTypeId.HasValue;
        }
        public bool ShouldSerializeEventTypeId()
        {
            return EventTypeId.HasValue;
        }
        public bool ShouldSerializeExecuteOrder()
        {
            return ExecuteOrder.HasValue;
        }
        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId.HasValue;
        }
        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }
        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }
        #endregion

        #region Value Names
        [XmlIgnore, IgnoreDataMember]
        public string BusinessModuleIdName
        {
            // Display names for reference columns are kept per column through the inherited name
            // helpers, apart from the id values. Below they have their own change flags and old
            // values.
            get { return GetReferenceFieldValueName("businessmoduleid"); }
            set { SetReferenceFieldValueName("businessmoduleid", value); }
        }
        [XmlIgnore, IgnoreDataMember]
        public string BusinessObjectIdName
        {
            get { return GetReferenceFieldValueName("businessobjectid"); }
            set { SetReferenceFieldValueName("businessobjectid", value); }
        }
        [XmlIgnore, IgnoreDataMember]
        public string OriginatingProductIdName
        {
            get { return GetReferenceFieldValueName("originatingproductid"); }
            set { SetReferenceFieldValueName("originatingproductid", value); }
        }
        [XmlIgnore, IgnoreDataMember]
        public string PluginTypeIdName
        {
            get { return GetReferenceFieldValueName("plugintypeid"); }
            set { SetReferenceFieldValueName("plugintypeid", value); }
        }
        #endregion

        #region Value Names Change Tracking
        /// <summary>
        /// These report whether the display name of a reference column changed, not the id itself.
        /// </summary>
        [XmlIgnore]
        public Boolean BusinessModuleIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("businessmoduleid"); }
        }
        [XmlIgnore]
        public Boolean BusinessObjectIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("businessobjectid"); }
        }
        [XmlIgnore]
        public Boolean OriginatingProductIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
        }
        [XmlIgnore]
        public Boolean PluginTypeIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("plugintypeid"); }
        }
        #endregion

        #region Value Names Old Values
        [XmlIgnore]
        public String BusinessModuleIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("businessmoduleid"); }
        }
        [XmlIgnore]
        public String BusinessObjectIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("businessobjectid"); }
        }
        [XmlIgnore]
        public String OriginatingProductIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
        }
        [XmlIgnore]
        public String PluginTypeIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("plugintypeid"); }
        }
        /// <summary>
        /// Read-write like the names above, but the event type name has no HasChanged or OldValue
        /// companion in this class.
        /// </summary>
        [XmlIgnore, IgnoreDataMember]
        public string EventTypeIdName
        {
            get { return GetReferenceFieldValueName("eventtypeid"); }
            set { SetReferenceFieldValueName("eventtypeid", value); }
        }

        #endregion

        #region Query
        /// <summary>
        /// Generates a QueryBuilder for retrieve
        /// </summary>
        /// <returns></returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Starts from the core columns only; the audit columns are added below only when
            // formatted data is asked for.
            String[] fields = GetFields();
                
            // The top-level filter is AND, so the key condition added at the end must hold
            // together with any other condition on the query.
            DataQuery query = new DataQuery(DatabaseTableName, fields) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

            if (includeFormattedData)
            {
                // Adds the four audit columns, whose user ids the systemuser joins below turn into
                // names.
                query.AddThisTableFields(GetAllFields());

                // Each display value is read from a join alias and returned under an alias ending
                // in _cwname. For example, name from alias businessmodulebusinessmoduleid comes
                // back as businessmoduleid_cwname. The alias here must match the one given to the
                // join below, or the field has no source.
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                // systemuser is needed twice, once for the creator and once for the last modifier,
                // so each join gets its own alias.
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("displayname", "plugintypeplugintypeid", "plugintypeid_cwname"));

                // Left joins keep the event row even when a reference column is null or matches no
                // row; the matching _cwname value is then null.
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("plugintype", "plugintypeid", "plugintypeid", JoinOperator.LeftJoin, "plugintypeplugintypeid", false);
                
                // The event type is stored as a number, not a key, so its label comes from
                // optionsetvalue rows. Those rows must have optionsetid equal to the fixed id
                // below and numericcode equal to this table's eventtypeid.
                query.Fields.Add(new DataField("text", "optionsetvalueeventtypeid", "eventtypeid_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueeventtypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("9e1d80a1-57fb-4fc9-b3a6-56c686183c6f"), false)
                    .AddFieldJoin("numericcode", DatabaseTableName, "eventtypeid");
            }

            // Added after the optional joins, so the key filter applies whether or not formatted
            // data was requested.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Generates a QueryBuilder for retrieveMultiple
        /// </summary>
        /// <returns></returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // Bare list query with core columns and an empty AND filter. Unlike the request-based
            // overload, it adds no joins, no ordering and no inactive filter.
            String[] fields = GetFields();

            DataQuery query = new DataQuery(DatabaseTableName, fields) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Selects all fourteen columns from the start, so audit columns come back whether or
            // not formatted data is requested.
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

            // Always added, so a row with inactive set to true never comes back through this
            // method.
            query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            if (request.IncludeFormattedData == true)
            {
                // These are the same display columns and joins as the by-id query, so a new
                // reference column needs adding in both places.
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("displayname", "plugintypeplugintypeid", "plugintypeid_cwname"));

                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("plugintype", "plugintypeid", "plugintypeid", JoinOperator.LeftJoin, "plugintypeplugintypeid", false);

                query.Fields.Add(new DataField("text", "optionsetvalueeventtypeid", "eventtypeid_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueeventtypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("9e1d80a1-57fb-4fc9-b3a6-56c686183c6f"), false)
                    .AddFieldJoin("numericcode", DatabaseTableName, "eventtypeid");
            }

            // The default order groups events by business object, then event type, then execution
            // order. For example, one object's type 1 rows at orders 0, 2 and 5 come before its
            // type 2 rows.
            query.AddThisTableOrder("businessobjectid", SortOrder.Ascending);
            query.AddThisTableOrder("eventtypeid", SortOrder.Ascending);
            query.AddThisTableOrder("executeorder", SortOrder.Ascending);

            if (request.UsePaging)
            {
                // Both values are read with .Value, so a request that sets UsePaging with either
                // value null throws here.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace the three default orders entirely rather than being put
            // in front of them.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // This is appended after either ordering, so the primary key is always the last sort
            // key. Rows that tie on every other key still come back in a fixed order, which keeps
            // page boundaries stable.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            //Add filter 
            if (StringExtension.IsNotEmpty(request.SearchBy))
            {
                // Nests an OR group inside the AND filter, holding a Contains test of the Name
                // column against the search text. An empty SearchBy adds nothing.
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name",
                    ConditionOperatorType.Contains, request.SearchBy);
            }
            // If a parent field name is given, a parent id is needed too, or no parent condition
            // is added. If only a parent id is given, it filters on PluginTypeId instead.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId.HasValue)
                {
                    // The field name comes from the request and becomes a column name in the
                    // query, so it is checked as a database object name first.
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName,
                        "Invalid Parent Field", "Data Query");

                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal,
                        request.ParentId.Value);
                }
            }
            else if (request.ParentId.HasValue)
                query.AddThisTableCondition("PluginTypeId", ConditionOperatorType.Equal,
                   request.ParentId.Value);

            return query;

        }

        #endregion

        #region Validation
        private void ValidateMaxLength()
        {
            // Name may be up to 100 long and Description up to 500; for example, a 101-character
            // name fails here.
            ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 100);
            ParameterHandler.ThrowIfMaxLengthExceed(Description, "Description", "Validation", 500);
        }
        #endregion

        #region Serialization Callbacks
        /// <summary>
        /// Deserialization Callback.  Add bits here that needed to be after deserializtion.
        /// If there is no OnDeserializing method, then names are not populated when passed from CWP
        /// </summary>
        /// <param name="c"></param>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            // Data contract deserialization does not run the constructor, so the table and key
            // names it would have set are assigned here before member data is read.
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion

        #region Validity
        /// <summary>
        /// Determines if the field is valid for update
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        internal override bool IsValidForUpdate(string field)
        {
            // protected from client edit
            List<string> fieldCheck = new List<string>() { "plugintypeid", "originatingproductid", "businessobjectid" };
            // The comparison ignores case, so PluginTypeId and plugintypeid are both refused. Any
            // other field falls through to the base rule.
            if (fieldCheck.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
                return false;

            return base.IsValidForUpdate(field);
        }
        #endregion

        #region Data Operations
        /// <summary>
        /// Create validation
        /// </summary>
        internal override void ValidateForCreate()
        {
            // Base checks run first, so their failures come before any of this record's own rules.
            base.ValidateForCreate();

            // The plugin type and the business object must both be set before an event can be
            // created.
            ParameterHandler.ThrowIfGuidEmpty(PluginTypeId, "PluginTypeId", "Validation");
            ParameterHandler.ThrowIfGuidEmpty(BusinessObjectId, "BusinessObjectId", "Validation");
            ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
            // The event type must be a positive code, so null, zero or negative values are
            // refused.
            ParameterHandler.ThrowIfNotPositive(EventTypeId, "EventTypeId", "Validation");
            // Clamps the order instead of rejecting it. A null or -3 becomes 0, and 5 stays 5.
            ExecuteOrder = (ExecuteOrder.GetValueOrDefault(0) < 0 ? 0 : ExecuteOrder.GetValueOrDefault(0));
            // Length limits run last, after the required checks and the clamp.
            ValidateMaxLength();
        }

        /// <summary>
        /// Update validation
        /// </summary>
        internal override void ValidateForUpdate()
        {
            // Follows ValidateForCreate rule for rule, so a change to one set of checks likely
            // belongs in both.
            base.ValidateForUpdate();

            // The record being updated must still carry both ids, even though IsValidForUpdate
            // refuses changes to them.
            ParameterHandler.ThrowIfGuidEmpty(PluginTypeId, "PluginTypeId", "Validation");
            ParameterHandler.ThrowIfGuidEmpty(BusinessObjectId, "BusinessObjectId", "Validation");
            ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
            ParameterHandler.ThrowIfNotPositive(EventTypeId, "EventTypeId", "Validation");
            // Same clamp as on create: a negative or missing order is stored as 0.
            ExecuteOrder = (ExecuteOrder.GetValueOrDefault(0) < 0 ? 0 : ExecuteOrder.GetValueOrDefault(0));
            ValidateMaxLength();
        }
        #endregion
    }
}
