using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.Serialization;
using System.Data;
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Stores the operator usable when configuring system conditions.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ConditionOperatorMetadataRecord : BusinessData
    {

        #region Constructors
        /// <summary>
        /// ConditionOperatorMetadataRecord
        /// </summary>
        public ConditionOperatorMetadataRecord() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Metadata Initialization

        /// <summary>
        /// Get the list of selectable fields.
        /// </summary>
        /// <returns>List of field names.</returns>
        private string[] GetFields()
        {
            // Columns selected by default. The primary key comes first, and the list holds no
            // audit or import columns. Any column added here must also be added to GetAllFields,
            // which is meant to be a superset of this list.
            return new string[] {
            DatabasePrimaryKeyName,
            "code",
            "inactive",
            "operator",
            "validforboolean",
            "validforbusinessrule",
            "validfordataview",
            "validfordate",
            "validfordecimal",
            "validfordocumentrule",
            "validforexport",
            "validforgridformatrule",
            "validforguid",
            "validforlist",
            "validfornumeric",
            "validfortext",
            "validfortime"
            };
        }

        /// <summary>
        /// Get the list of all fields, these fields are returned when flag is enabled in request.
        /// </summary>
        /// <returns>List of field names.</returns>
        private string[] GetAllFields()
        {
            // The full column set. It is the default list plus createdby, createdon, modifiedby,
            // modifiedon, legacyid and the two import sequence columns. Paged retrieval always
            // uses this list, and retrieval by ID uses it only when formatted data is requested.
            // Each name must match a column of the conditionoperator table exactly.
            return new string[] {
            "code",
            DatabasePrimaryKeyName,
            "createdby",
            "createdon",
            "importcreatesequence",
            "importupdatesequence",
            "inactive",
            "legacyid",
            "modifiedby",
            "modifiedon",
            "operator",
            "validforboolean",
            "validforbusinessrule",
            "validfordataview",
            "validfordate",
            "validfordecimal",
            "validfordocumentrule",
            "validforexport",
            "validforgridformatrule",
            "validforguid",
            "validforlist",
            "validfornumeric",
            "validfortext",
            "validfortime"
            };
        }

        #endregion

        #region Properties

        /// <summary>
        /// Database Table Name of business data.
        /// </summary>
        public new const string DatabaseTableName = "conditionoperator";

        /// <summary>
        /// Primary key name of business data.
        /// </summary>
        public new const string DatabasePrimaryKeyName = "conditionoperatorid";

        /// <summary>
        /// Operator
        /// </summary>
        [IgnoreDataMember]
        public string Operator 
        {
            get
            {
                // Values are held in the base field store under the lower-case column name. The
                // typed property only converts them, which is why it carries IgnoreDataMember.
                return GetFieldValue<string>("operator");
            }
            set
            {
                // Writing through the indexer lets the base record track the change, so
                // OperatorHasChanged and OperatorOldValue can report on it.
                this["operator"] = value;
            }
        }

        /// <summary>
        /// Inactive
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> Inactive 
        {
            get
            {
                // A null result means the column was not loaded or holds no value. Callers should
                // not read null as false.
                return GetFieldValue<Nullable<bool>>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }

        /// <summary>
        /// Valid For Date
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForDate 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validfordate");
            }
            set
            {
                this["validfordate"] = value;
            }
        }

        /// <summary>
        /// Valid For Decimal
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForDecimal 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validfordecimal");
            }
            set
            {
                this["validfordecimal"] = value;
            }
        }

        /// <summary>
        /// Valid For List
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForList 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validforlist");
            }
            set
            {
                this["validforlist"] = value;
            }
        }

        /// <summary>
        /// Valid For Guid
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForGuid 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validforguid");
            }
            set
            {
                this["validforguid"] = value;
            }
        }

        /// <summary>
        /// Valid For Boolean
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForBoolean 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validforboolean");
            }
            set
            {
                this["validforboolean"] = value;
            }
        }

        /// <summary>
        /// Valid For Numeric
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForNumeric 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validfornumeric");
            }
            set
            {
                this["validfornumeric"] = value;
            }
        }

        /// <summary>
        /// Valid For Text
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForText 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validfortext");
            }
            set
            {
                this["validfortext"] = value;
            }
        }

        /// <summary>
        /// Code
        /// </summary>
        [IgnoreDataMember]
        public Nullable<int> Code 
        {
            get
            {
                // Code is a nullable integer. A record fetched without this column reads as null,
                // not zero.
                return GetFieldValue<Nullable<int>>("code");
            }
            set
            {
                this["code"] = value;
            }
        }

        /// <summary>
        /// Valid For Document Rule
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForDocumentRule 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validfordocumentrule");
            }
            set
            {
                this["validfordocumentrule"] = value;
            }
        }

        /// <summary>
        /// Valid For Data View
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForDataView 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validfordataview");
            }
            set
            {
                this["validfordataview"] = value;
            }
        }

        /// <summary>
        /// Valid For Export
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForExport 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validforexport");
            }
            set
            {
                this["validforexport"] = value;
            }
        }

        /// <summary>
        /// Valid For Business Rule
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForBusinessRule 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validforbusinessrule");
            }
            set
            {
                this["validforbusinessrule"] = value;
            }
        }

        /// <summary>
        /// Valid For Time
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForTime 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validfortime");
            }
            set
            {
                this["validfortime"] = value;
            }
        }

        /// <summary>
        /// Valid For Grid Format Rule
        /// </summary>
        [IgnoreDataMember]
        public Nullable<bool> ValidForGridFormatRule 
        {
            get
            {
                return GetFieldValue<Nullable<bool>>("validforgridformatrule");
            }
            set
            {
                this["validforgridformatrule"] = value;
            }
        }

        /// <summary>
        /// Returns true if Operator has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool OperatorHasChanged
        {
            get
            {
                // Change tracking is keyed by the same column name as the property. Renaming one
                // string without the other makes this always report the wrong field.
                return HasChanged("operator");
            }
        }

        /// <summary>
        /// Returns true if Inactive has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool InactiveHasChanged
        {
            get
            {
                return HasChanged("inactive");
            }
        }

        /// <summary>
        /// Returns true if ValidForDate has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForDateHasChanged
        {
            get
            {
                return HasChanged("validfordate");
            }
        }

        /// <summary>
        /// Returns true if ValidForDecimal has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForDecimalHasChanged
        {
            get
            {
                return HasChanged("validfordecimal");
            }
        }

        /// <summary>
        /// Returns true if ValidForList has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForListHasChanged
        {
            get
            {
                return HasChanged("validforlist");
            }
        }

        /// <summary>
        /// Returns true if ValidForGuid has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForGuidHasChanged
        {
            get
            {
                return HasChanged("validforguid");
            }
        }

        /// <summary>
        /// Returns true if ValidForBoolean has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForBooleanHasChanged
        {
            get
            {
                return HasChanged("validforboolean");
            }
        }

        /// <summary>
        /// Returns true if ValidForNumeric has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForNumericHasChanged
        {
            get
            {
                return HasChanged("validfornumeric");
            }
        }

        /// <summary>
        /// Returns true if ValidForText has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForTextHasChanged
        {
            get
            {
                return HasChanged("validfortext");
            }
        }

        /// <summary>
        /// Returns true if Code has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool CodeHasChanged
        {
            get
            {
                return HasChanged("code");
            }
        }

        /// <summary>
        /// Returns true if ValidForDocumentRule has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForDocumentRuleHasChanged
        {
            get
            {
                return HasChanged("validfordocumentrule");
            }
        }

        /// <summary>
        /// Returns true if ValidForDataView has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForDataViewHasChanged
        {
            get
            {
                return HasChanged("validfordataview");
            }
        }

        /// <summary>
        /// Returns true if ValidForExport has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForExportHasChanged
        {
            get
            {
                return HasChanged("validforexport");
            }
        }

        /// <summary>
        /// Returns true if ValidForBusinessRule has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForBusinessRuleHasChanged
        {
            get
            {
                return HasChanged("validforbusinessrule");
            }
        }

        /// <summary>
        /// Returns true if ValidForTime has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForTimeHasChanged
        {
            get
            {
                return HasChanged("validfortime");
            }
        }

        /// <summary>
        /// Returns true if ValidForGridFormatRule has been changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ValidForGridFormatRuleHasChanged
        {
            get
            {
                return HasChanged("validforgridformatrule");
            }
        }

        /// <summary>
        /// Gets the old value of the Operator field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string OperatorOldValue
        {
            get
            {
                // Returns the value the field held before it was changed, as kept by the base
                // record. This is the value to compare against when deciding whether Operator
                // really changed.
                return GetPreviousFieldValue<string>("operator");
            }
        }

        /// <summary>
        /// Gets the old value of the Inactive field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> InactiveOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("inactive");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForDate field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForDateOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validfordate");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForDecimal field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForDecimalOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validfordecimal");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForList field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForListOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validforlist");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForGuid field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForGuidOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validforguid");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForBoolean field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForBooleanOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validforboolean");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForNumeric field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForNumericOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validfornumeric");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForText field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForTextOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validfortext");
            }
        }

        /// <summary>
        /// Gets the old value of the Code field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<int> CodeOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<int>>("code");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForDocumentRule field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForDocumentRuleOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validfordocumentrule");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForDataView field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForDataViewOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validfordataview");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForExport field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForExportOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validforexport");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForBusinessRule field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForBusinessRuleOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validforbusinessrule");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForTime field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForTimeOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validfortime");
            }
        }

        /// <summary>
        /// Gets the old value of the ValidForGridFormatRule field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Nullable<bool> ValidForGridFormatRuleOldValue
        {
            get
            {
                return GetPreviousFieldValue<Nullable<bool>>("validforgridformatrule");
            }
        }

        /// <summary>
        /// Returns true if Inactive has value.
        /// </summary>
        public bool ShouldSerializeInactive()
        {
            // Json.NET calls ShouldSerialize<Property> to decide whether to write a property. A
            // null Inactive is therefore left out rather than written as null.
            return Inactive != null;
        }

        /// <summary>
        /// Returns true if ValidForDate has value.
        /// </summary>
        public bool ShouldSerializeValidForDate()
        {
            return ValidForDate != null;
        }

        /// <summary>
        /// Returns true if ValidForDecimal has value.
        /// </summary>
        public bool ShouldSerializeValidForDecimal()
        {
            return ValidForDecimal != null;
        }

        /// <summary>
        /// Returns true if ValidForList has value.
        /// </summary>
        public bool ShouldSerializeValidForList()
        {
            return ValidForList != null;
        }

        /// <summary>
        /// Returns true if ValidForGuid has value.
        /// </summary>
        public bool ShouldSerializeValidForGuid()
        {
            return ValidForGuid != null;
        }

        /// <summary>
        /// Returns true if ValidForBoolean has value.
        /// </summary>
        public bool ShouldSerializeValidForBoolean()
        {
            return ValidForBoolean != null;
        }

        /// <summary>
        /// Returns true if ValidForNumeric has value.
        /// </summary>
        public bool ShouldSerializeValidForNumeric()
        {
            return ValidForNumeric != null;
        }

        /// <summary>
        /// Returns true if ValidForText has value.
        /// </summary>
        public bool ShouldSerializeValidForText()
        {
            return ValidForText != null;
        }

        /// <summary>
        /// Returns true if Code has value.
        /// </summary>
        public bool ShouldSerializeCode()
        {
            // Code is only written when it has a value, so a missing code and an explicit null
            // look the same to the reader.
            return Code != null;
        }

        /// <summary>
        /// Returns true if ValidForDocumentRule has value.
        /// </summary>
        public bool ShouldSerializeValidForDocumentRule()
        {
            return ValidForDocumentRule != null;
        }

        /// <summary>
        /// Returns true if ValidForDataView has value.
        /// </summary>
        public bool ShouldSerializeValidForDataView()
        {
            return ValidForDataView != null;
        }

        /// <summary>
        /// Returns true if ValidForExport has value.
        /// </summary>
        public bool ShouldSerializeValidForExport()
        {
            return ValidForExport != null;
        }

        /// <summary>
        /// Returns true if ValidForBusinessRule has value.
        /// </summary>
        public bool ShouldSerializeValidForBusinessRule()
        {
            return ValidForBusinessRule != null;
        }

        /// <summary>
        /// Returns true if ValidForTime has value.
        /// </summary>
        public bool ShouldSerializeValidForTime()
        {
            return ValidForTime != null;
        }

        /// <summary>
        /// Returns true if ValidForGridFormatRule has value.
        /// </summary>
        public bool ShouldSerializeValidForGridFormatRule()
        {
            return ValidForGridFormatRule != null;
        }
        #endregion

        #region Query Methods

        /// <summary>
        /// Constructs the query to retrieve ConditionOperatorMetadata by its ID.
        /// </summary>
        /// <param name="id">The ID to search for.</param>
        /// <param name="includeFormattedData">if set to <c>true</c> then include formatted data.</param>
        /// <returns>
        /// The new query object.
        /// </returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // The query starts from the default column list. An ID lookup returns only those
            // columns unless formatted data is requested.
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // The full list overlaps the default list, so the same names are added twice. Whether
            // the query merges them depends on AddThisTableFields.
            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
            }

            // The filter was created with And, so any condition added later narrows this
            // single-key match instead of widening it.
            query.AddThisTableCondition(
                DatabasePrimaryKeyName,
                LorvoVia.Foundation.Enums.ConditionOperatorType.Equal,
                id);

            return query;
        }

        /// <summary>
        /// Constructs the query to retrieve ConditionOperatorMetadata records.
        /// </summary>
        /// <returns>
        /// The new query object.
        /// </returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // Unlike the request-based overload below, this query uses only the default columns
            // and sets no paging or ordering.
            return new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
        }

        /// <summary>
        /// Creates data query based on <see cref="RetrieveMultipleRequest"/>.
        /// </summary>
        /// <param name="request">Request object.</param>
        /// <returns>Query to retrive multiple records.</returns>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Request-driven lists always return the full column set, audit columns included,
            // whatever the request asks for.
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // Comparing with true treats a null UsePaging the same as false, so no paging is
            // applied.
            if (request.UsePaging == true)
            {
                // When paging is on, PageNumber and RecordsPerPage must both be set. Calling Value
                // on a null one throws InvalidOperationException.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace whatever orders the query already had. With no sort
            // options, those existing orders are kept.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // clear up default order by primary key.
                query.Orders.Clear();
                // Sort options are applied in the order given, so the first option is the primary
                // sort key.
                query.Orders.AddRange(request.SortOptions);
            }
            // The primary key is always appended last, after any caller sort. Rows with equal sort
            // values then come back in a fixed order, and pages neither repeat nor skip rows. For
            // example, 25 rows sorted only on a shared operator value would otherwise have no
            // defined order between page 1 and page 2.
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
            return query;
        }

        #endregion

        /// <summary>
        /// Called before deserialization to initialize specific properties.
        /// </summary>
        /// <param name="c">The context.</param>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // Data contract deserialization does not run the constructor, so the names the
            // constructor passes to the base must be set here. Without this, a deserialized record
            // would not know its table or key column.
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
    }
}
