/*
 * Holds two views of the documentfield table. DocumentFieldRecord is the field-store record with
 * typed, previous-value and changed-flag accessors. DocumentField is the cacheable entity with
 * plain auto-properties. Both entity queries take their column list from
 * DocumentFieldRecord.GetFieldNames. SetValue fills the entity one column at a time, and
 * ToBusinessData copies the entity into a new record, adding the key only when DataId is set. The
 * entity's ICacheData members supply FieldName as the cache name and DataId as the first group id.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    #region Record

    /// <summary>
    /// DocumentFieldRecord
    /// </summary>
    [DataContract]
    public class DocumentFieldRecord : BusinessData
    {

        #region Constants

        public const string DatabaseTableName = "documentfield";
        public const string DatabasePrimaryKeyName = "documentfieldid";
        public const string PrimaryFieldName = "displayname";

        #endregion

        #region Static methods

        /// <summary>
        /// Declared as const rather than static readonly, so these names can serve as switch case
        /// labels and attribute arguments; the primary key is not among them.
        /// </summary>
        public static class Fields
        {
            public const string AlternateFieldName = "alternatefieldname";
            public const string Concatenate = "concatenate";
            public const string DisplayName = "displayname";
            public const string DocumentFieldQueryId = "documentfieldqueryid";
            public const string FieldName = "fieldname";
            public const string FieldResolution = "fieldresolution";
            public const string Inactive = "inactive";
            public const string SeparateFieldById = "separatefieldbyid";
        }

        /// <summary>
        /// Returns a fresh array of nine names. displayname comes in through PrimaryFieldName, and
        /// the primary key sits fourth.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]{
                "alternatefieldname",
                "concatenate",
                PrimaryFieldName,
                DatabasePrimaryKeyName,
                "documentfieldqueryid",
                "fieldname",
                "fieldresolution",
                "separatefieldbyid",
                "validforexport"};
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Ties the base field store to the documentfield table and its key.
        /// </summary>
        public DocumentFieldRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Properties

        [IgnoreDataMember]
        public string AlternateFieldName
        {
            get { return this.GetFieldValue<string>("alternatefieldname"); }
            set { this["alternatefieldname"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? Concatenate
        {
            get { return this.GetFieldValue<Boolean?>("concatenate"); }
            set { this["concatenate"] = value; }
        }

        [IgnoreDataMember]
        public string DisplayName
        {
            // DisplayName is the primary field, so it is read and written through
            // PrimaryFieldName.
            get { return this.GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }

        [IgnoreDataMember]
        public Guid? DocumentFieldQueryId
        {
            get { return this.GetGuidValue("documentfieldqueryid"); }
            set { this["documentfieldqueryid"] = value; }
        }

        [IgnoreDataMember]
        public string FieldName
        {
            get { return this.GetFieldValue<string>("fieldname"); }
            set { this["fieldname"] = value; }
        }

        [IgnoreDataMember]
        public string FieldResolution
        {
            get { return this.GetFieldValue<string>("fieldresolution"); }
            set { this["fieldresolution"] = value; }
        }

        /// <summary>
        /// An integer pick-list column. It has Name and Code accessors below, and its previous
        /// display name can be read too.
        /// </summary>
        [IgnoreDataMember]
        public Int32? SeparateFieldById
        {
            get { return this.GetFieldValue<Int32?>("separatefieldbyid"); }
            set { this["separatefieldbyid"] = value; }
        }

        [IgnoreDataMember]
        public string DocumentFieldQueryIdName
        {
            // Display name of the referenced documentfieldquery row. Setting it does not change
            // the stored Guid.
            get { return this.GetReferenceFieldValueName("documentfieldqueryid"); }
            set { this.SetReferenceFieldValueName("documentfieldqueryid", value); }
        }

        [IgnoreDataMember]
        public string SeparateFieldByIdName
        {
            get { return this.GetReferenceFieldValueName("separatefieldbyid"); }
            set { this.SetReferenceFieldValueName("separatefieldbyid", value); }
        }

        [IgnoreDataMember]
        public string SeparateFieldByIdCode
        {
            // Read-only pick-list code, resolved by the base class from the separatefieldbyid
            // value.
            get { return this.GetPickListCode("separatefieldbyid"); }
        }

        /// <summary>
        /// The Previous* accessors return each column's value from before the latest change, using
        /// the base-class getter that matches the column's type.
        /// </summary>
        public string PreviousAlternateFieldName
        {
            get { return this.GetPreviousFieldValue<string>("alternatefieldname"); }
        }

        public Boolean? PreviousConcatenate
        {
            get { return this.GetPreviousFieldValue<Boolean?>("concatenate"); }
        }

        public string PreviousDisplayName
        {
            get { return this.GetPreviousFieldValue<string>(PrimaryFieldName); }
        }

        public Guid? PreviousDocumentFieldQueryId
        {
            get { return this.GetPreviousGuidValue("documentfieldqueryid"); }
        }

        public string PreviousDocumentFieldQueryIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("documentfieldqueryid"); }
        }

        public string PreviousFieldName
        {
            get { return this.GetPreviousFieldValue<string>("fieldname"); }
        }

        public string PreviousFieldResolution
        {
            get { return this.GetPreviousFieldValue<string>("fieldresolution"); }
        }

        public Int32? PreviousSeparateFieldById
        {
            get { return this.GetPreviousFieldValue<Int32?>("separatefieldbyid"); }
        }

        public string PreviousSeparateFieldByIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("separatefieldbyid"); }
        }

        /// <summary>
        /// Each *HasChanged flag asks the base class whether its column differs from the previous
        /// value.
        /// </summary>
        public Boolean AlternateFieldNameHasChanged
        {
            get { return this.HasChanged("alternatefieldname"); }
        }

        public Boolean ConcatenateHasChanged
        {
            get { return this.HasChanged("concatenate"); }
        }

        public Boolean DisplayNameHasChanged
        {
            get { return this.HasChanged(PrimaryFieldName); }
        }

        public Boolean DocumentFieldQueryIdHasChanged
        {
            get { return this.HasChanged("documentfieldqueryid"); }
        }

        public Boolean FieldNameHasChanged
        {
            get { return this.HasChanged("fieldname"); }
        }

        public Boolean FieldResolutionHasChanged
        {
            get { return this.HasChanged("fieldresolution"); }
        }

        public Boolean SeparateFieldByIdHasChanged
        {
            get { return this.HasChanged("separatefieldbyid"); }
        }
        #endregion

    }
    #endregion

    #region Business Entity
    /// <summary>
    /// DocumentField
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentField : CachedInstance, LorvoVia.Foundation.Interface.ICacheData
    {

        #region Constants

        /// <summary>
        /// Same table, key and primary-field names as DocumentFieldRecord, so the entity and the
        /// record stay aligned.
        /// </summary>
        public const string DatabaseTableName = "documentfield";
        public const string DatabasePrimaryKeyName = "documentfieldid";
        public const string PrimaryFieldName = "displayname";

        #endregion

        #region Constructors

        /// <summary>
        /// Passes the table and key to CachedInstance for use by base-class code.
        /// </summary>
        public DocumentField() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #endregion

        #region Properties

        [DataMember]
        public string AlternateFieldName { get; set; }

        [DataMember]
        public Boolean? Concatenate { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public Guid? DocumentFieldQueryId { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string FieldResolution { get; set; }

        [DataMember]
        public Int32? SeparateFieldById { get; set; }

        #endregion

        #region Sdk DataQuery Methods

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Reads the record's column list, so the entity and record fetch the same columns,
            // with an equality filter on the key below.
            var query = new DataQuery(DatabaseTableName, DocumentFieldRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, DocumentFieldRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };

            // Inactive rows are excluded unless the caller asks for them; with true, the query has
            // no filter.
            if (!includeInactive)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        #endregion

        #region Sdk Record methods

        internal override void SetValue(string field, object value)
        {
            // A null value leaves the property unchanged, so loading a row with nulls cannot clear
            // values already set.
            if (value == null) return;

            // The column is matched case-insensitively, and names with no case are ignored.
            switch (field.ToLower())
            {
                case "alternatefieldname":
                    // A direct cast: a non-string value throws InvalidCastException instead of
                    // being converted.
                    AlternateFieldName = (string)value;
                    break;
                case "concatenate":
                    Concatenate = (Boolean?)value;
                    break;
                case "displayname":
                    DisplayName = (string)value;
                    break;
                case "documentfieldqueryid":
                    DocumentFieldQueryId = this.ToGuid(value);
                    break;
                case "fieldname":
                    FieldName = (string)value;
                    break;
                case "fieldresolution":
                    FieldResolution = (string)value;
                    break;
                case "separatefieldbyid":
                    // Unboxing cast, so the value must be a boxed Int32; for example a boxed Int16
                    // throws.
                    SeparateFieldById = (Int32?)value;
                    break;
                // The key fills both DataId and Id so they agree after loading. The cast to Guid
                // throws if ToGuid returns null.
                case "documentfieldid":
                    DataId = (Guid)this.ToGuid(value);
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Each property is copied, including nulls. The result is null when T is not a type
        /// DocumentFieldRecord can be cast to.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new DocumentFieldRecord();
            record["alternatefieldname"] = AlternateFieldName;
            record["concatenate"] = Concatenate;
            record["displayname"] = DisplayName;
            record["documentfieldqueryid"] = DocumentFieldQueryId;
            record["fieldname"] = FieldName;
            record["fieldresolution"] = FieldResolution;
            record["separatefieldbyid"] = SeparateFieldById;

            // When DataId is Guid.Empty the record is left without a documentfieldid entry.
            if (DataId != Guid.Empty)
            {
                record["documentfieldid"] = DataId;
            }

            return record as T;
        }

        #endregion

        #region ICache members

        public string Name
        {
            // The cache name is FieldName and not DisplayName, so it is null when FieldName was
            // never set.
            get { return this.FieldName; }
        }

        public bool StoreByName
        {
            get { return false; }
        }

        public bool StoreByGroupId1
        {
            get { return false; }
        }

        public Guid CacheGroupId1
        {
            // The first group id is the entity's own DataId. StoreByGroupId1 is false, however.
            get { return this.DataId; }
        }

        public bool StoreByGroupId2
        {
            get { return false; }
        }

        public Guid CacheGroupId2
        {
            // The second group is unused: StoreByGroupId2 is false and the id is Guid.Empty.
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
    }
    #endregion
}
