using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
namespace TorroVo.Sdk.SystemEntities {
    /// <summary>
    /// A record in the Auto Number table.
    /// </summary>
    [DataContract]
    [Serializable]
    public class AutoNumberRecord : BusinessData {
        /// <summary>
        /// The name of the database table where this record is stored.
        /// </summary>
        public const string DatabaseTableName = "autonumber";
        /// <summary>
        /// The name of the database field that stores the unique identifier that relates to this record.  For example this will be "incidentid" for an Incident Record.
        /// </summary>
        public const string DatabasePrimaryKeyName = "autonumberid";
        /// <summary>
        /// Columns returned when formatted data is not requested. The audit columns (createdby,
        /// createdon, modifiedby, modifiedon) are left out, so a plain retrieve never loads them.
        /// </summary>
        private string[] GetFields () {
            return new string[] {DatabasePrimaryKeyName, "autonumberfirstdigitlength","autonumberfirstdigitstartingnumber","autonumberprefix","autonumberseconddigitlength","autonumberseconddigitstartingnumber","businessobjectfieldid","businessobjectid","canusesystemprefix","inactive","originatingproductid","padnumber"};
        }
        /// <summary>
        /// The full column list, used for formatted single-record retrieves and for every
        /// RetrieveMultipleQuery(request). Adding a new column here without adding it to GetFields
        /// means it only appears in those queries.
        /// </summary>
        private string[] GetAllFields () {
            return new string[] {"autonumberfirstdigitlength","autonumberfirstdigitstartingnumber",DatabasePrimaryKeyName,"autonumberprefix","autonumberseconddigitlength","autonumberseconddigitstartingnumber","businessobjectfieldid","businessobjectid","canusesystemprefix","createdby","createdon","inactive","modifiedby","modifiedon","originatingproductid","padnumber"};
        }
        /// <summary>
        /// Initialises a new instance of the AutoNumberRecord class.
        /// </summary>
        public AutoNumberRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }
        /// <summary>
        /// Gets the Business Object Field Id.
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectFieldId {
          // Reads the stored value as a nullable Guid, so an unloaded or empty field comes back as
          // null rather than Guid.Empty.
          get {
            return GetGuidValue("businessobjectfieldid");
          }set {
            // The indexer write is what the change tracking behind the HasChanged and OldValue
            // members compares against.
            this["businessobjectfieldid"] = value;
          }
        }
        /// <summary>
        /// Gets the Auto Number Prefix.
        /// </summary>
        [IgnoreDataMember]
        public string AutoNumberPrefix {
          get {
            // Limited to six characters by ValidateMaxLength, and rejected as an update column by
            // IsValidForUpdate.
            return GetFieldValue<String>("autonumberprefix");
          }set {
            this["autonumberprefix"] = value;
          }
        }
        /// <summary>
        /// Gets the First Digit Length.
        /// </summary>
        [IgnoreDataMember]
        public int? AutoNumberFirstDigitLength {
          get {
            // Must be positive on create. The value is also joined to an option set in the
            // formatted queries, so it is expected to match one of that set's numeric codes.
            return GetFieldValue<int?>("autonumberfirstdigitlength");
          }set {
            this["autonumberfirstdigitlength"] = value;
          }
        }
        /// <summary>
        /// Gets the First Digit Starting Number.
        /// </summary>
        [IgnoreDataMember]
        public int? AutoNumberFirstDigitStartingNumber {
          get {
            // Checked for positive on both create and update. It is the only numeric setting
            // validated on update.
            return GetFieldValue<int?>("autonumberfirstdigitstartingnumber");
          }set {
            this["autonumberfirstdigitstartingnumber"] = value;
          }
        }
        /// <summary>
        /// Gets the Second Digit Length.
        /// </summary>
        [IgnoreDataMember]
        public int? AutoNumberSecondDigitLength {
          get {
            // On create, a null value, zero or less, or exactly 1 skips the check on the second
            // starting number. Any other positive value requires that starting number to be
            // positive.
            return GetFieldValue<int?>("autonumberseconddigitlength");
          }set {
            this["autonumberseconddigitlength"] = value;
          }
        }
        /// <summary>
        /// Gets the Second Digit Starting Number.
        /// </summary>
        [IgnoreDataMember]
        public int? AutoNumberSecondDigitStartingNumber {
          get {
            // Only required on create when AutoNumberSecondDigitLength is positive and not 1.
            // Otherwise it may stay null.
            return GetFieldValue<int?>("autonumberseconddigitstartingnumber");
          }set {
            this["autonumberseconddigitstartingnumber"] = value;
          }
        }
        /// <summary>
        /// Gets the Business Object Id.
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectId {
          get {
            // Required on create and excluded from updates by IsValidForUpdate.
            // RetrieveMultipleQuery also uses it as the default parent filter.
            return GetGuidValue("businessobjectid");
          }set {
            this["businessobjectid"] = value;
          }
        }
        /// <summary>
        /// Gets the Can Use System Prefix.
        /// </summary>
        [IgnoreDataMember]
        public bool? CanUseSystemPrefix {
          get {
            // Null when the field was not loaded. Callers must decide how to treat null, since
            // this record does not supply a default.
            return GetFieldValue<bool?>("canusesystemprefix");
          }set {
            this["canusesystemprefix"] = value;
          }
        }
        /// <summary>
        /// Gets the IncludePadNumber.
        /// </summary>
        [IgnoreDataMember]
        public bool? PadNumber {
          get {
            // Mapped to the "padnumber" column. The property name has no Include prefix, although
            // the comments above call it IncludePadNumber.
            return GetFieldValue<bool?>("padnumber");
          }set {
            this["padnumber"] = value;
          }
        }
        /// <summary>
        /// Gets the Originating Product Id.
        /// </summary>
        [IgnoreDataMember]
        public Guid? OriginatingProductId {
          get {
            // Joined to the product table in formatted queries to fill OriginatingProductIdName.
            return GetGuidValue("originatingproductid");
          }set {
            this["originatingproductid"] = value;
          }
        }
        /// <summary>
        /// Gets the Inactive.
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive {
          get {
            // A nullable flag. Null means the value was not loaded, not that the record is active.
            return GetFieldValue<bool?>("inactive");
          }set {
            this["inactive"] = value;
          }
        }
        /// <summary>
        /// Gets value indicating if the Business Object Field Id value has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectFieldIdHasChanged {
          get {
            // Reports changes since load for the raw column value. It does not track the joined
            // display name, which has its own NameHasChanged property.
            return HasChanged("businessobjectfieldid");
          }
        }
        /// <summary>
        /// Gets value indicating if the Auto Number Prefix value has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AutoNumberPrefixHasChanged {
          get {
            return HasChanged("autonumberprefix");
          }
        }
        /// <summary>
        /// Gets value indicating if the First Digit Length value has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AutoNumberFirstDigitLengthHasChanged {
          get {
            return HasChanged("autonumberfirstdigitlength");
          }
        }
        /// <summary>
        /// Gets value indicating if the First Digit Starting Number value has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AutoNumberFirstDigitStartingNumberHasChanged {
          get {
            return HasChanged("autonumberfirstdigitstartingnumber");
          }
        }
        /// <summary>
        /// Gets value indicating if the Second Digit Length value has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AutoNumberSecondDigitLengthHasChanged {
          get {
            return HasChanged("autonumberseconddigitlength");
          }
        }
        /// <summary>
        /// Gets value indicating if the Second Digit Starting Number value has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AutoNumberSecondDigitStartingNumberHasChanged {
          get {
            return HasChanged("autonumberseconddigitstartingnumber");
          }
        }
        /// <summary>
        /// Gets value indicating if the Business Object Id value has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectIdHasChanged {
          get {
            return HasChanged("businessobjectid");
          }
        }
        /// <summary>
        /// Gets value indicating if the Can Use System Prefix value has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool CanUseSystemPrefixHasChanged {
          get {
            return HasChanged("canusesystemprefix");
          }
        }
        /// <summary>
        /// Gets value indicating if the IncludePadNumber value has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool PadNumberHasChanged {
          get {
            return HasChanged("padnumber");
          }
        }
        /// <summary>
        /// Gets value indicating if the Originating Product Id value has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool OriginatingProductIdHasChanged {
          get {
            return HasChanged("originatingproductid");
          }
        }
        /// <summary>
        /// Gets value indicating if the Inactive value has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool InactiveHasChanged {
          get {
            return HasChanged("inactive");
          }
        }
        /// <summary>
        /// Gets the old value for Business Object Field Id.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Guid? BusinessObjectFieldIdOldValue {
          get {
            // Returns the value as first loaded, so a field that was never loaded gives null and
            // not the current value.
            return GetPreviousGuidValue("businessobjectfieldid");
          }
        }
        /// <summary>
        /// Gets the old value for Auto Number Prefix.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public String AutoNumberPrefixOldValue {
          get {
            return GetPreviousFieldValue<String>("autonumberprefix");
          }
        }
        /// <summary>
        /// Gets the old value for First Digit Length.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int? AutoNumberFirstDigitLengthOldValue {
          get {
            return GetPreviousFieldValue<int?>("autonumberfirstdigitlength");
          }
        }
        /// <summary>
        /// Gets the old value for First Digit Starting Number.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int? AutoNumberFirstDigitStartingNumberOldValue {
          get {
            return GetPreviousFieldValue<int?>("autonumberfirstdigitstartingnumber");
          }
        }
        /// <summary>
        /// Gets the old value for Second Digit Length.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int? AutoNumberSecondDigitLengthOldValue {
          get {
            return GetPreviousFieldValue<int?>("autonumberseconddigitlength");
          }
        }
        /// <summary>
        /// Gets the old value for Second Digit Starting Number.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int? AutoNumberSecondDigitStartingNumberOldValue {
          get {
            return GetPreviousFieldValue<int?>("autonumberseconddigitstartingnumber");
          }
        }
        /// <summary>
        /// Gets the old value for Business Object Id.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Guid? BusinessObjectIdOldValue {
          get {
            return GetPreviousGuidValue("businessobjectid");
          }
        }
        /// <summary>
        /// Gets the old value for Can Use System Prefix.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool? CanUseSystemPrefixOldValue {
          get {
            return GetPreviousFieldValue<bool?>("canusesystemprefix");
          }
        }
        /// <summary>
        /// Gets the old value for IncludePadNumber.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool? PadNumberOldValue {
          get {
            return GetPreviousFieldValue<bool?>("padnumber");
          }
        }
        /// <summary>
        /// Gets the old value for Originating Product Id.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Guid? OriginatingProductIdOldValue {
          get {
            return GetPreviousGuidValue("originatingproductid");
          }
        }
        /// <summary>
        /// Gets the old value for Inactive.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool? InactiveOldValue {
          get {
            return GetPreviousFieldValue<bool?>("inactive");
          }
        }
        /// <summary>
        /// Method called when serializing.  Will return whether the BusinessObjectFieldId value should be serialized.
        /// This value will be null if the value is undefined, or was excluded when the record was first loaded.
        /// </summary>
        public bool ShouldSerializeBusinessObjectFieldId () {
          // These ShouldSerialize methods follow the XmlSerializer naming pattern. Null fields are
          // left out of the XML, so an omitted field and an explicit null read the same way.
          return BusinessObjectFieldId.HasValue;
        }

        /// <summary>
        /// Method called when serializing.  Will return whether the AutoNumberFirstDigitLength value should be serialized.
        /// This value will be null if the value is undefined, or was excluded when the record was first loaded.
        /// </summary>
        public bool ShouldSerializeAutoNumberFirstDigitLength () {
          return AutoNumberFirstDigitLength.HasValue;
        }

        /// <summary>
        /// Method called when serializing.  Will return whether the AutoNumberFirstDigitStartingNumber value should be serialized.
        /// This value will be null if the value is undefined, or was excluded when the record was first loaded.
        /// </summary>
        public bool ShouldSerializeAutoNumberFirstDigitStartingNumber () {
          return AutoNumberFirstDigitStartingNumber.HasValue;
        }

        /// <summary>
        /// Method called when serializing.  Will return whether the AutoNumberSecondDigitLength value should be serialized.
        /// This value will be null if the value is undefined, or was excluded when the record was first loaded.
        /// </summary>
        public bool ShouldSerializeAutoNumberSecondDigitLength () {
          return AutoNumberSecondDigitLength.HasValue;
        }

        /// <summary>
        /// Method called when serializing.  Will return whether the AutoNumberSecondDigitStartingNumber value should be serialized.
        /// This value will be null if the value is undefined, or was excluded when the record was first loaded.
        /// </summary>
        public bool ShouldSerializeAutoNumberSecondDigitStartingNumber () {
          return AutoNumberSecondDigitStartingNumber.HasValue;
        }

        /// <summary>
        /// Method called when serializing.  Will return whether the BusinessObjectId value should be serialized.
        /// This value will be null if the value is undefined, or was excluded when the record was first loaded.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId () {
          return BusinessObjectId.HasValue;
        }

        /// <summary>
        /// Method called when serializing.  Will return whether the CanUseSystemPrefix value should be serialized.
        /// This value will be null if the value is undefined, or was excluded when the record was first loaded.
        /// </summary>
        public bool ShouldSerializeCanUseSystemPrefix () {
          return CanUseSystemPrefix.HasValue;
        }

        /// <summary>
        /// Method called when serializing.  Will return whether the PadNumber value should be serialized.
        /// This value will be null if the value is undefined, or was excluded when the record was first loaded.
        /// </summary>
        public bool ShouldSerializePadNumber () {
          return PadNumber.HasValue;
        }

        /// <summary>
        /// Method called when serializing.  Will return whether the OriginatingProductId value should be serialized.
        /// This value will be null if the value is undefined, or was excluded when the record was first loaded.
        /// </summary>
        public bool ShouldSerializeOriginatingProductId () {
          return OriginatingProductId.HasValue;
        }

        /// <summary>
        /// Method called when serializing.  Will return whether the Inactive value should be serialized.
        /// This value will be null if the value is undefined, or was excluded when the record was first loaded.
        /// </summary>
        public bool ShouldSerializeInactive () {
          return Inactive.HasValue;
        }
        /// <summary>
        /// Gets the Originating Product.
        /// </summary>
        /// <remarks>
        /// This property contains the Name value of record referenced by the OriginatingProductIdValue property.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public String OriginatingProductIdName {
          get {
            // Reads the "originatingproductid_cwname" value, which is only filled when the query
            // was built with formatted data. Otherwise this is expected to be empty.
            return GetReferenceFieldValueName("originatingproductid");
          }set {
            // Setting the name only changes the cached display text. It does not change the
            // OriginatingProductId reference.
            SetReferenceFieldValueName("originatingproductid",value);
          }
        }
        /// <summary>
        /// Gets the Business Object.
        /// </summary>
        /// <remarks>
        /// This property contains the Name value of record referenced by the BusinessObjectIdValue property.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public String BusinessObjectIdName {
          get {
            // Filled from the businessobject join's propercasename column in formatted queries.
            return GetReferenceFieldValueName("businessobjectid");
          }set {
            SetReferenceFieldValueName("businessobjectid",value);
          }
        }
        /// <summary>
        /// Gets the Business Object Field.
        /// </summary>
        /// <remarks>
        /// This property contains the Name value of record referenced by the BusinessObjectFieldIdValue property.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public String BusinessObjectFieldIdName {
          get {
            // Filled from the businessobjectfield join's propercasename column in formatted
            // queries.
            return GetReferenceFieldValueName("businessobjectfieldid");
          }set {
            SetReferenceFieldValueName("businessobjectfieldid",value);
          }
        }
        /// <summary>
        /// Gets value indicating if the Originating Product Name value has been changed since the record was first loaded
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool OriginatingProductIdNameHasChanged {
          get {
            // Tracks the display name separately from the Id, so the name can change while the Id
            // stays the same.
            return HasReferenceFieldValueNameChanged("originatingproductid");
          }
        }
        /// <summary>
        /// Gets value indicating if the Business Object Name value has been changed since the record was first loaded
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectIdNameHasChanged {
          get {
            return HasReferenceFieldValueNameChanged("businessobjectid");
          }
        }
        /// <summary>
        /// Gets value indicating if the Business Object Field Name value has been changed since the record was first loaded
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool BusinessObjectFieldIdNameHasChanged {
          get {
            return HasReferenceFieldValueNameChanged("businessobjectfieldid");
          }
        }
        /// <summary>
        /// Gets the old Originating Product Name value.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public String OriginatingProductIdNameOldValue {
          get {
            return GetPreviousReferenceFieldValueName("originatingproductid");
          }
        }
        /// <summary>
        /// Gets the old Business Object Name value.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public String BusinessObjectIdNameOldValue {
          get {
            return GetPreviousReferenceFieldValueName("businessobjectid");
          }
        }
        /// <summary>
        /// Gets the old Business Object Field Name value.  This value could be different to the current value if the record has been changed since the record was first loaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public String BusinessObjectFieldIdNameOldValue {
          get {
            return GetPreviousReferenceFieldValueName("businessobjectfieldid");
          }
        }
        /// <summary>
        /// Alias for the OptionSetValue with the autonumberfirstdigitlength field joined as a name
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public String AutoNumberFirstDigitLengthName {
          get {
            // This is option set display text, not a record reference. It is filled from the
            // optionsetvalue join on numericcode when formatted data is requested.
            return GetReferenceFieldValueName("autonumberfirstdigitlength");
          }set {
            SetReferenceFieldValueName("autonumberfirstdigitlength",value);
          }
        }
        /// <summary>
        /// Alias for the OptionSetValue with the autonumberseconddigitlength field joined as a name
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [IgnoreDataMember]
        public String AutoNumberSecondDigitLengthName {
          get {
            return GetReferenceFieldValueName("autonumberseconddigitlength");
          }set {
            SetReferenceFieldValueName("autonumberseconddigitlength",value);
          }
        }
        /// <summary>
        /// Creates a Data Query that can be used to retrieve a single AutoNumberRecord record from the database.
        /// </summary>
        /// <param name="id">The unique identifier of the record to retrieve</param>
        /// <param name="includeFormattedData">Indicates whether data from related records should be included, and also whether formatted option set and other 'non-database' data will be included.  For AutoNumberRecord this will include "CreatedBy" and "ModifiedBy" values.</param>
        public override DataQuery RetriveByIdQuery (Guid id, bool includeFormattedData) {
          // The plain column set is selected first. Formatted data then appends the full column
          // list together with the joined display names.
          DataQuery query = new DataQuery(DatabaseTableName, this.GetFields());
          query.PrimaryKeyName = DatabasePrimaryKeyName;
          // An And filter, so the primary key condition added at the end is the only restriction
          // on the result.
          query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
          if (includeFormattedData) {
            // Adds the audit columns, because the created by and modified by joins below need
            // them.
            query.AddThisTableFields(GetAllFields());
            // The joined columns use the alias "<field>_cwname", which is the key the Name
            // properties read. Each alias must match that field name.
            query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
            query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
            query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
            query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
            query.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
            // Left joins keep the record even when a referenced user, product or business object
            // is missing. In that case the name comes back empty.
            query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);
            query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
            query.AddThisTableRelationship("product", "productid", "originatingproductid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
            query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
            query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", false);
            // The option set join is filtered to one option set by its id, then matched on
            // numericcode against the stored length. Without that filter, codes from other option
            // sets could match.
            query.Fields.Add(new DataField("text","optionsetvalueautonumberfirstdigitlength","autonumberfirstdigitlength_cwname"));
          query.AddFilteredRelationship("optionsetvalue", "optionsetvalueautonumberfirstdigitlength", "optionsetid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, Guid.Parse("ba2cf93d-e77d-4f32-92c1-428ac5573e70"), false).AddFieldJoin("numericcode", DatabaseTableName, "autonumberfirstdigitlength");
            // The second length uses its own alias and its own option set id, so the two joins do
            // not clash.
            query.Fields.Add(new DataField("text","optionsetvalueautonumberseconddigitlength","autonumberseconddigitlength_cwname"));
          query.AddFilteredRelationship("optionsetvalue", "optionsetvalueautonumberseconddigitlength", "optionsetid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, Guid.Parse("847bfd79-6e5c-45ce-9c2f-bfa38221b8a9"), false).AddFieldJoin("numericcode", DatabaseTableName, "autonumberseconddigitlength");
          }
          // The condition is added after the joins, but it applies only to this table's primary
          // key.
          query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id,null);
          return query;
        }
        /// <summary>
        /// Returns a Data Query used to retrieve multiple AutoNumber records.
        /// </summary>
        /// <remarks>
        /// This method is used by the Model Data Web Service and also by SDK methods to create a query that is then filtered.
        /// </remarks>
        public override DataQuery RetriveMultipleQuery () {
          // An unfiltered, unordered base query. Callers add their own conditions and ordering.
          DataQuery query = new DataQuery(DatabaseTableName, this.GetFields());
          query.PrimaryKeyName = DatabasePrimaryKeyName;
          query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
          return query;
        }
        /// <summary>
        /// Returns a Data Query used to retrieve multiple AutoNumber records according to the request.
        /// </summary>
        /// <param name="request">Request object from a Retrieve Multiple call</param>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
          // Unlike the single-record query, this always selects the full column list, including
          // the audit columns.
          var query = new DataQuery(DatabaseTableName, this.GetAllFields());
          query.PrimaryKeyName = DatabasePrimaryKeyName;
          query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
          // A null IncludeFormattedData is treated as false.
          if(request.IncludeFormattedData ?? false) {
            query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
            query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
            query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
            query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
            query.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
            query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);
            query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
            query.AddThisTableRelationship("product", "productid", "originatingproductid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
            query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
            query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", false);
            query.Fields.Add(new DataField("text","optionsetvalueautonumberfirstdigitlength","autonumberfirstdigitlength_cwname"));
          query.AddFilteredRelationship("optionsetvalue", "optionsetvalueautonumberfirstdigitlength", "optionsetid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, Guid.Parse("ba2cf93d-e77d-4f32-92c1-428ac5573e70"), false).AddFieldJoin("numericcode", DatabaseTableName, "autonumberfirstdigitlength");
            query.Fields.Add(new DataField("text","optionsetvalueautonumberseconddigitlength","autonumberseconddigitlength_cwname"));
          query.AddFilteredRelationship("optionsetvalue", "optionsetvalueautonumberseconddigitlength", "optionsetid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, Guid.Parse("847bfd79-6e5c-45ce-9c2f-bfa38221b8a9"), false).AddFieldJoin("numericcode", DatabaseTableName, "autonumberseconddigitlength");
          }
          // Sorting by created date is the default. It is dropped when the request supplies its
          // own sort options.
          query.AddThisTableOrder("createdon",LorvoVia.Foundation.Enums.SortOrder.Ascending);
          if(request.UsePaging) {
            // The casts assume the page number and records-per-page values are set whenever
            // UsePaging is true. A null value here would throw.
            query.PageNumber = (int)request.PageNumber; 
            query.RecordsPerPage = (int)request.RecordsPerPage;
          }
          if(request.SortOptions != null && request.SortOptions.Count > 0) {
            // The request's sort replaces the default created date sort instead of being added
            // after it.
            query.Orders.Clear();
            query.Orders.AddRange(request.SortOptions);
          }
          //always sort by primary key last so that records will be in a consistent order for paging
          query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
          // A named parent field takes precedence. If the name is given but ParentId is null, no
          // parent filter is added.
          if(request.ParentIdFieldName.IsNotEmpty()) {
            if(request.ParentId != null) {
              // The field name comes from the request, so it is checked as a database object name
              // before it is placed in the query.
              ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
              query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
            }
          }else if(request.ParentId != null) {
            // With no parent field name, ParentId filters on BusinessObjectId. This passes the
            // property name "BusinessObjectId", not the column name "businessobjectid".
            query.AddThisTableCondition(nameof(BusinessObjectId), LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
          };
          return query;
        }
        /// <summary>
        /// Checks data on the object against rules that would then allow it to be created or updated in the database without error.
        /// </summary>
        private void ValidateMaxLength () {
          // An AutoNumberPrefix longer than 6 characters throws. Validation is the only place this
          // limit is enforced.
          ParameterHandler.ThrowIfMaxLengthExceed(AutoNumberPrefix, "AutoNumberPrefix", "Validation", 6);
        }
        /// <summary>
        /// Method that is called when the class is being deserialized via a call to an Portal Web Service.
        /// </summary>
        /// <param name="c">The streaming context.</param>
        [OnDeserializing]
        private void OnDeserializing (StreamingContext c) {
          // Serializers do not run the constructor, so the table and key names set in the base
          // constructor have to be restored here before any members are read.
          this.BusinessObjectName = DatabaseTableName;
          this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        /// <summary>
        /// Determines whether the specified <paramref name="field">Field Name</paramref> is valid for update.
        /// </summary>
        /// <param name="field">Name of the field.</param>
        /// <returns>
        ///   <c>true</c> if it is valid for update; otherwise, <c>false</c>.
        /// </returns>
        internal override bool IsValidForUpdate (string field) {
          // The target object, target field and prefix cannot be changed after creation. The
          // comparison ignores case, so "BusinessObjectId" is also blocked.
          if(new string[] {"businessobjectid", "businessobjectfieldid", "autonumberprefix"}.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase))) {
            return false;
          }
          return base.IsValidForUpdate(field);
        }
        internal override void ValidateForCreate()
        {
          // Base validation runs first, so its failures take precedence over the auto number
          // checks.
          base.ValidateForCreate();
          ParameterHandler.ThrowIfNull(BusinessObjectId, "BusinessObjectId", "CreateAutoNumber");
          ParameterHandler.ThrowIfNull(BusinessObjectFieldId, "BusinessObjectFieldId", "CreateAutoNumber");
          // A null or non-positive length throws, for example 0 or -1.
          ParameterHandler.ThrowIfNotPositive(AutoNumberFirstDigitLength, "AutoNumberFirstDigitLength", "CreateAutoNumber");
          ParameterHandler.ThrowIfNotPositive(AutoNumberFirstDigitStartingNumber, "AutoNumberFirstDigitStartingNumber", "CreateAutoNumber");
          if(AutoNumberSecondDigitLength.HasValue) {
            // A second length of 1 needs no starting number, and neither does 0 or a negative
            // value. Lengths such as 2 or 3 require a positive
            // AutoNumberSecondDigitStartingNumber.
            if(AutoNumberSecondDigitLength.Value > 0 && AutoNumberSecondDigitLength.Value != 1) {
              ParameterHandler.ThrowIfNotPositive(AutoNumberSecondDigitStartingNumber, "AutoNumberSecondDigitStartingNumber", "CreateAutoNumber");
            }
          }
          ValidateMaxLength();
        }

        internal override void ValidateForUpdate()
        {
          // Update checks only the first starting number and the prefix length. Lengths and
          // references are not revalidated here.
          base.ValidateForUpdate();
          ParameterHandler.ThrowIfNotPositive(AutoNumberFirstDigitStartingNumber, "AutoNumberFirstDigitStartingNumber", "UpdateAutoNumber");
          ValidateMaxLength();
        }
    }
}
