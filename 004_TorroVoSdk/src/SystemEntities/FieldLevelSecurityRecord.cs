/*
 * Holds one row of the fieldlevelsecurity table: a security profile, a business object field,
 * canview and canedit flags, an optional record type, an originating product and an inactive flag.
 * Each typed property reads and writes a base-class column value by its literal lower-case column
 * name. The HasChanged, OldValue and Name properties expose the base class's change tracking and
 * display names for those same columns. The query builders select either the eight core columns or
 * all fifteen. When formatted data is asked for, they also left-join the referenced tables to
 * fetch display names, and the OnDeserializing hook restores the table and key names that the
 * constructor normally sets.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Contains all the code related to Field Level Security
    /// </summary>
    [Serializable]
    [DataContract]
    public class FieldLevelSecurityRecord : BusinessData
    {
        /// <summary>
        /// Table name passed to the base constructor and used as the root table of every query
        /// built below; OnDeserializing assigns it again after deserialization.
        /// </summary>
        public const string DatabaseTableName = "fieldlevelsecurity";
        /// <summary>
        /// Primary key column: the first entry of GetFields, the only filter column in
        /// RetriveByIdQuery and the key order appended in RetrieveMultipleQuery.
        /// </summary>
        public const string DatabasePrimaryKeyName = "fieldlevelsecurityid";


        /// <summary>
        /// Use this method to get all the fields that should be retrieved as a part of FieldLevelSecurity Table
        /// </summary>
        /// <returns></returns>
        private string[] GetFields()
        {
            // Core column set of eight: the key plus the columns behind the typed properties. The
            // audit and import columns are left out, so without formatted data the by-id and bare
            // multi-row queries return no createdby, createdon, modifiedby or modifiedon values.
            return new string[] { DatabasePrimaryKeyName, "businessobjectfieldid", "canedit", "canview", "inactive", "originatingproductid", "recordtypeid", "securityprofileid" };
        }

        private string[] GetAllFields()
        {
            // Full column set of fifteen: the eight core columns plus createdby, createdon,
            // importcreatesequence, importupdatesequence, legacyid, modifiedby and modifiedon. It
            // is the base selection of RetrieveMultipleQuery and is added on top of GetFields in
            // RetriveByIdQuery when formatted data is asked for.
            return new string[] { "businessobjectfieldid", "canedit", "canview", "createdby", "createdon", "fieldlevelsecurityid", "importcreatesequence", "importupdatesequence", "inactive", "legacyid", "modifiedby", "modifiedon", "originatingproductid", "recordtypeid", "securityprofileid" };
        }

        // constructor
        public FieldLevelSecurityRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Foreign key to the securityprofile table.
        /// </summary>
        [IgnoreDataMember]
        public Guid? SecurityProfileId
        {
            // Each typed property maps to one column through its literal name. That string must
            // match the entry in GetFields and GetAllFields, because those lists decide which
            // columns a retrieve selects. Guid columns are read through GetGuidValue rather than
            // the generic GetFieldValue.
            get { return GetGuidValue("securityprofileid"); }
            set { this["securityprofileid"] = value; }
        }

        /// <summary>
        /// Foreign key to the businessobjectfield table.
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectFieldId
        {
            get { return GetGuidValue("businessobjectfieldid"); }
            set { this["businessobjectfieldid"] = value; }
        }

        /// <summary>
        /// Foreign key to the product table.
        /// </summary>
        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            get { return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }

        /// <summary>
        /// 'True' if the user has ability to view.
        /// </summary>
        [IgnoreDataMember]
        public bool? CanView
        {
            // The flags are typed bool? rather than bool, so a record can carry no value at all
            // for them, which is exactly what ShouldSerializeCanView tests for.
            get { return GetFieldValue<bool?>("canview"); }
            set { this["canview"] = value; }
        }

        /// <summary>
        /// 'True' if the user has ability to edit.
        /// </summary>
        [IgnoreDataMember]
        public bool? CanEdit
        {
            get { return GetFieldValue<bool?>("canedit"); }
            set { this["canedit"] = value; }
        }

        /// <summary>
        /// Specific Case Type this logic applies to, if any.
        /// </summary>
        [IgnoreDataMember]
        public Guid? RecordTypeId
        {
            // The record type is optional, and the left join on businessobject in both query
            // builders still returns a row whose recordtypeid is null; recordtypeid_cwname is then
            // null too.
            get { return GetGuidValue("recordtypeid"); }
            set { this["recordtypeid"] = value; }
        }

        /// <summary>
        /// 'true' indicates that the record is inactive and cannot be selected anywhere in the application.
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            // None of the query builders in this class add a condition on inactive, so inactive
            // rows come back from every retrieve unless a caller filters them out.
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        #region Field Meta Data

        /// <summary>
        /// Indicates that the value of the SecurityProfileId attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore]
        public bool SecurityProfileIdHasChanged { get { return HasChanged("securityprofileid"); } }

        /// <summary>
        /// Indicates that the value of the BusinessObjectFieldId attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectFieldIdHasChanged { get { return HasChanged("businessobjectfieldid"); } }

        /// <summary>
        /// Indicates that the value of the OriginatingProductId attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore]
        public bool OriginatingProductIdHasChanged { get { return HasChanged("originatingproductid"); } }

        /// <summary>
        /// Indicates that the value of the CanView attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore]
        public bool CanViewHasChanged { get { return HasChanged("canview"); } }

        /// <summary>
        /// Indicates that the value of the CanEdit attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore]
        public bool CanEditHasChanged { get { return HasChanged("canedit"); } }

        /// <summary>
        /// Indicates that the value of the RecordTypeId attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore]
        public bool RecordTypeIdHasChanged { get { return HasChanged("recordtypeid"); } }

        /// <summary>
        /// Indicates that the value of the Inactive attribute has changed since it was retrieved.
        /// </summary>
        [XmlIgnore]
        public bool InactiveHasChanged { get { return HasChanged("inactive"); } }

        /// <summary>
        /// Shows the Older Value attribute.
        /// </summary>
        [XmlIgnore]
        public Guid? SecurityProfileIdOldValue { get { return GetPreviousGuidValue("securityprofileid"); } }

        /// <summary>
        /// Shows the Older Value attribute.
        /// </summary>
        [XmlIgnore]
        public Guid? BusinessObjectFieldIdOldValue { get { return GetPreviousGuidValue("businessobjectfieldid"); } }

        /// <summary>
        /// Shows the Older Value attribute.
        /// </summary>
        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue { get { return GetPreviousGuidValue("originatingproductid"); } }

        /// <summary>
        /// Shows the Older Value attribute.
        /// </summary>
        [XmlIgnore]
        public bool? CanViewOldValue { get { return GetPreviousFieldValue<bool?>("canview"); } }

        /// <summary>
        /// Shows the Older Value attribute.
        /// </summary>
        [XmlIgnore]
        public bool? CanEditOldValue { get { return GetPreviousFieldValue<bool?>("canedit"); } }

        /// <summary>
        /// Shows the Older Value attribute.
        /// </summary>
        [XmlIgnore]
        public Guid? RecordTypeIdOldValue { get { return GetPreviousGuidValue("recordtypeid"); } }

        /// <summary>
        /// Shows the Older Value attribute.
        /// </summary>
        [XmlIgnore]
        public bool? InactiveOldValue { get { return GetPreviousFieldValue<bool?>("inactive"); } }
        #endregion 

        #region ShouldSerialize(FieldName) methods

        /// <summary>
        /// XmlSerializer looks for a public ShouldSerialize method named after a property when
        /// deciding whether to write it. Each method in this region therefore leaves a null
        /// property out of the XML instead of writing an empty or nil element.
        /// </summary>
        public bool ShouldSerializeSecurityProfileId()
        {
            return SecurityProfileId != null;
        }

        public bool ShouldSerializeBusinessObjectFieldId()
        {
            return BusinessObjectFieldId != null;
        }

        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId != null;
        }

        public bool ShouldSerializeCanView()
        {
            return CanView != null;
        }

        public bool ShouldSerializeCanEdit()
        {
            return CanEdit != null;
        }

        public bool ShouldSerializeRecordTypeId()
        {
            return RecordTypeId != null;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive != null;
        }

        #endregion

        #region Reference field names

        /// <summary>
        /// Display names of the four referenced rows, kept by the base class per column name.
        /// XmlIgnore and IgnoreDataMember together keep them out of both XML and data-contract
        /// output. The queries also fetch createdby and modifiedby names, but this class has no
        /// properties for them.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public String RecordTypeIdName
        {
            get { return GetReferenceFieldValueName("recordtypeid"); }
            set { SetReferenceFieldValueName("recordtypeid", value); }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public String SecurityProfileIdName
        {
            get { return GetReferenceFieldValueName("securityprofileid"); }
            set { SetReferenceFieldValueName("securityprofileid", value); }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public String OriginatingProductIdName
        {
            get { return GetReferenceFieldValueName("originatingproductid"); }
            set { SetReferenceFieldValueName("originatingproductid", value); }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public String BusinessObjectFieldIdName
        {
            get { return GetReferenceFieldValueName("businessobjectfieldid"); }
            set { SetReferenceFieldValueName("businessobjectfieldid", value); }
        }

        /// <summary>
        /// Change flags for the display names go through HasReferenceFieldValueNameChanged, a
        /// separate base method from the HasChanged used for the id columns above.
        /// </summary>
        [XmlIgnore]
        public Boolean RecordTypeIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("recordtypeid"); }
        }

        [XmlIgnore]
        public Boolean SecurityProfileIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("securityprofileid"); }
        }

        [XmlIgnore]
        public Boolean OriginatingProductIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
        }

        [XmlIgnore]
        public Boolean BusinessObjectFieldIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("businessobjectfieldid"); }
        }

        /// <summary>
        /// Previous display names, the name-side counterparts of the OldValue properties kept for
        /// the id columns.
        /// </summary>
        [XmlIgnore]
        public String RecordTypeIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("recordtypeid"); }
        }

        [XmlIgnore]
        public String SecurityProfileIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("securityprofileid"); }
        }

        [XmlIgnore]
        public String OriginatingProductIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
        }

        [XmlIgnore]
        public String BusinessObjectFieldIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("businessobjectfieldid"); }
        }

        #endregion

        #region CRUD methods

        /// <summary>
        /// Builds the single-row query: the eight core columns filtered by primary key equal to id.
        /// With includeFormattedData, the full column set, six display-name fields and six left
        /// joins are added before the key condition.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // create a query.            
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (includeFormattedData)
            {
                dataQuery.AddThisTableFields(GetAllFields());
                // Each DataField names a column, the alias of a joined table and an output alias
                // ending in _cwname. The middle argument must equal the alias of the matching
                // AddThisTableRelationship call below; for example, businessobjectrecordtypeid
                // pairs this field with the businessobject join on recordtypeid.
                dataQuery.Fields.Add(new DataField("propercasename", "businessobjectrecordtypeid", "recordtypeid_cwname"));
                dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                dataQuery.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
                dataQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                dataQuery.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));

                // The arguments are the joined table, its key column, this table's column, the
                // join type and the alias. Left joins keep the row when a reference column is null
                // or matches nothing, giving a null display name instead of dropping the row.
                dataQuery.AddThisTableRelationship("businessobject", "businessobjectid", "recordtypeid", JoinOperator.LeftJoin, "businessobjectrecordtypeid");
                // systemuser is joined twice, once per audit column, so each join needs its own
                // alias to keep createdby_cwname and modifiedby_cwname apart.
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                dataQuery.AddThisTableRelationship(
                    "securityprofile",
                    "securityprofileid",
                    "securityprofileid",
                    JoinOperator.LeftJoin,
                    "securityprofilesecurityprofileid");
                dataQuery.AddThisTableRelationship(
                    "product",
                    "productid",
                    "originatingproductid",
                    JoinOperator.LeftJoin,
                    "productoriginatingproductid");
                dataQuery.AddThisTableRelationship(
                    "businessobjectfield",
                    "businessobjectfieldid",
                    "businessobjectfieldid",
                    JoinOperator.LeftJoin,
                    "businessobjectfieldbusinessobjectfieldid");
            }

            // include filter conditions
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return dataQuery;
        }

        /// <summary>
        /// Returns the bare multi-row query: the core columns and an empty AND filter, with no
        /// joins, paging, conditions or added ordering.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            // create a query.            
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            return dataQuery;
        }

        /// <summary>
        /// Builds the multi-row query from a request. It starts from all fifteen columns rather
        /// than the core eight, then adds display-name joins, paging and ordering in that order.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // create a query.            
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // Compared with true, so the joins are added only when the flag is set explicitly.
            // These six fields and joins repeat those in RetriveByIdQuery and must be kept in step
            // with them.
            if (request.IncludeFormattedData == true)
            {
                dataQuery.Fields.Add(new DataField("propercasename", "businessobjectrecordtypeid", "recordtypeid_cwname"));
                dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                dataQuery.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
                dataQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                dataQuery.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));

                dataQuery.AddThisTableRelationship("businessobject", "businessobjectid", "recordtypeid", JoinOperator.LeftJoin, "businessobjectrecordtypeid");
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                dataQuery.AddThisTableRelationship(
                    "securityprofile",
                    "securityprofileid",
                    "securityprofileid",
                    JoinOperator.LeftJoin,
                    "securityprofilesecurityprofileid");
                dataQuery.AddThisTableRelationship(
                    "product",
                    "productid",
                    "originatingproductid",
                    JoinOperator.LeftJoin,
                    "productoriginatingproductid");
                dataQuery.AddThisTableRelationship(
                    "businessobjectfield",
                    "businessobjectfieldid",
                    "businessobjectfieldid",
                    JoinOperator.LeftJoin,
                    "businessobjectfieldbusinessobjectfieldid");
            }

            //paging
            if (request.UsePaging)
            {
                // Value is read on both request fields, so a request with UsePaging true must
                // carry both a page number and a page size.
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // override default sorting
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Non-empty caller sort options replace whatever orders the query already holds
                // rather than merging with them; a null or empty list keeps the existing ones.
                dataQuery.Orders.Clear();
                // The primary key order added next follows these options, so it only breaks ties.
                // For example, sorting by canview leaves rows with equal flags ordered by
                // fieldlevelsecurityid, which keeps page contents stable from one call to the
                // next.
                dataQuery.Orders.AddRange(request.SortOptions);
            }

            // add required order by clause (customers may still override this as needed)
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);

            return dataQuery;
        }
        #endregion

        #region OnDeserializing handling
        /// <summary>
        /// Data-contract and [Serializable] deserialization create the object without running its
        /// constructor, so the table and key names the constructor passes to the base would be
        /// unset. This hook assigns them before member values are read.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion
    }
}
