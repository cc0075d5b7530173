/*
 * Dictionary-backed record for the documentpicklistvalue table, read and written through the base
 * indexer with lowercase column names. DocumentPickListValue selects the columns listed by
 * GetFieldNames here and builds a new instance of this class in ToBusinessData. Each column has a
 * typed property, a read-only Previous accessor and a HasChanged flag. The two Guid reference
 * columns add Name accessors, and Fields exposes every column name as a static string.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DocumentPickListValueRecord : BusinessData
    {
        public const string DatabaseTableName = "documentpicklistvalue";
        public const string DatabasePrimaryKeyName = "documentpicklistvalueid";
        public const string PrimaryFieldName = "text";

        /// <summary>
        /// Nine columns in alphabetical order, including the primary key and inactive. A fresh
        /// array is returned on each call, so a caller can modify it without affecting other
        /// callers. The new modifier hides the base static method, so only calls made through this
        /// class name get this list.
        /// </summary>
        public static new string[] GetFieldNames()
        {
            return new string[]
            {
                "code",
                "decimalweightage",
                "displayposition",
                "documentpicklistid",
                "documentpicklistvalueid",
                "inactive",
                "numericweightage",
                "picklistvaluelocalizedstringid",
                "text"
            };
        }

        public DocumentPickListValueRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [IgnoreDataMember]
        public string Code
        {
            get { return GetFieldValue<string>("code"); }
            set { this["code"] = value; }
        }
        [IgnoreDataMember]
        public decimal? DecimalWeightage
        {
            // Nullable value-type columns are read with GetFieldValue of the nullable type, so an
            // unset column is reported through that helper rather than as a default number. Each
            // setter passes the value, null included, to the indexer.
            get { return GetFieldValue<decimal?>("decimalweightage"); }
            set { this["decimalweightage"] = value; }
        }
        [IgnoreDataMember]
        public int? DisplayPosition
        {
            get { return GetFieldValue<int?>("displayposition"); }
            set { this["displayposition"] = value; }
        }
        [IgnoreDataMember]
        public Guid? DocumentPickListId
        {
            // Guid columns use GetGuidValue instead of GetFieldValue, leaving conversion of the
            // stored value to that helper.
            get { return GetGuidValue("documentpicklistid"); }
            set { this["documentpicklistid"] = value; }
        }
        /// <summary>
        /// Inactive is the column that DocumentPickListValue.RetrieveMultipleQuery filters on when
        /// includeInactive is false.
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        [IgnoreDataMember]
        public int? NumericWeightage
        {
            get { return GetFieldValue<int?>("numericweightage"); }
            set { this["numericweightage"] = value; }
        }
        [IgnoreDataMember]
        public Guid? PicklistValueLocalizedStringId
        {
            get { return GetGuidValue("picklistvaluelocalizedstringid"); }
            set { this["picklistvaluelocalizedstringid"] = value; }
        }
        [IgnoreDataMember]
        public string Text
        {
            get { return GetFieldValue<string>("text"); }
            set { this["text"] = value; }
        }
        /// <summary>
        /// The reference Name accessors use the id column's own key, documentpicklistid, with the
        /// base reference-name helpers; GetFieldNames lists no separate name column.
        /// </summary>
        [IgnoreDataMember]
        public string DocumentPickListIdName
        {
            get { return this.GetReferenceFieldValueName("documentpicklistid"); }
            set { this.SetReferenceFieldValueName("documentpicklistid", value); }
        }
        [IgnoreDataMember]
        public string PicklistValueLocalizedStringIdName
        {
            get { return this.GetReferenceFieldValueName("picklistvaluelocalizedstringid"); }
            set { this.SetReferenceFieldValueName("picklistvaluelocalizedstringid", value); }
        }
#pragma warning disable 1591

        /// <summary>
        /// Previous accessors mirror the current properties with the same types and keys but have
        /// no setters, so the earlier value can only be read.
        /// </summary>
        public string PreviousCode
        {
            get { return GetPreviousFieldValue<string>("code"); }
        }
        public decimal? PreviousDecimalWeightage
        {
            get { return GetPreviousFieldValue<decimal?>("decimalweightage"); }
        }
        public int? PreviousDisplayPosition
        {
            get { return GetPreviousFieldValue<int?>("displayposition"); }
        }
        public Guid? PreviousDocumentPickListId
        {
            get { return GetPreviousGuidValue("documentpicklistid"); }
        }
        /// <summary>
        /// Reference-name history goes through GetPreviousReferenceFieldValueName with the id
        /// column key, matching the current DocumentPickListIdName accessor.
        /// </summary>
        public string PreviousDocumentPickListIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentpicklistid"); }
        }
        public bool? PreviousInactive
        {
            get { return GetPreviousFieldValue<bool?>("inactive"); }
        }
        public int? PreviousNumericWeightage
        {
            get { return GetPreviousFieldValue<int?>("numericweightage"); }
        }
        public Guid? PreviousPicklistValueLocalizedStringId
        {
            get { return GetPreviousGuidValue("picklistvaluelocalizedstringid"); }
        }
        public string PreviousPicklistValueLocalizedStringIdName
        {
            get { return GetPreviousReferenceFieldValueName("picklistvaluelocalizedstringid"); }
        }
        public string PreviousText
        {
            get { return GetPreviousFieldValue<string>("text"); }
        }

        #region Field Changed
        /// <summary>
        /// Each flag passes one key to HasChanged. To track a new column, add its key here
        /// alongside its getter, setter and Previous accessor so that all four stay on the same
        /// string.
        /// </summary>
        public bool CodeHasChanged
        {
            get { return this.HasChanged("code"); }
        }
        public bool DecimalWeightageHasChanged
        {
            get { return this.HasChanged("decimalweightage"); }
        }
        public bool DisplayPositionHasChanged
        {
            get { return this.HasChanged("displayposition"); }
        }
        public bool DocumentPickListIdHasChanged
        {
            get { return this.HasChanged("documentpicklistid"); }
        }
        public bool InactiveHasChanged
        {
            get { return this.HasChanged("inactive"); }
        }
        public bool NumericWeightageHasChanged
        {
            get { return this.HasChanged("numericweightage"); }
        }
        public bool PicklistValueLocalizedStringIdHasChanged
        {
            get { return this.HasChanged("picklistvaluelocalizedstringid"); }
        }
        public bool TextHasChanged
        {
            get { return this.HasChanged("text"); }
        }

        #endregion
#pragma warning restore 1591
        /// <summary>
        /// Static class containing reference fields strings
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// code
            /// </summary>
            public static readonly string Code = "code";
            /// <summary>
            /// decimalweightage
            /// </summary>
            public static readonly string DecimalWeightage = "decimalweightage";
            /// <summary>
            /// displayposition
            /// </summary>
            public static readonly string DisplayPosition = "displayposition";
            /// <summary>
            /// documentpicklistid
            /// </summary>
            public static readonly string DocumentPickListId = "documentpicklistid";
            /// <summary>
            /// inactive
            /// </summary>
            public static readonly string Inactive = "inactive";
            /// <summary>
            /// numericweightage
            /// </summary>
            public static readonly string NumericWeightage = "numericweightage";
            /// <summary>
            /// picklistvaluelocalizedstringid
            /// </summary>
            public static readonly string PicklistValueLocalizedStringId = "picklistvaluelocalizedstringid";
            /// <summary>
            /// text
            /// </summary>
            public static readonly string Text = "text";
        }


    }
}
