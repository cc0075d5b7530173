/*
 * Dictionary-backed record for the documentlocalizedstringvalue table, the same table and key as
 * DocumentLocalizedStringValue. That class uses GetFieldNames from here for its queries and fills
 * a new instance of this record in ToBusinessData. Typed properties read and write base-indexer
 * entries under lowercase column names. The two reference columns also have Name accessors handled
 * by the base reference-name helpers. Each column has read-only Previous accessors and a
 * HasChanged flag.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DocumentLocalizedStringValueRecord : BusinessData
    {
        public const string DatabaseTableName = "documentlocalizedstringvalue";
        public const string DatabasePrimaryKeyName = "documentlocalizedstringvalueid";
        public const string PrimaryFieldName = "plaintext";

        /// <summary>
        /// Lists the primary key and the three value columns in alphabetical order, and returns a
        /// new array on each call. A column added to the table must be added here as well as to
        /// SetValue and ToBusinessData in DocumentLocalizedStringValue.
        /// </summary>
        public static new string[] GetFieldNames()
        {
            return new string[]
            {
                "documentlocalizedstringid",
                "documentlocalizedstringvalueid",
                "plaintext",
                "productlanguageid"
            };
        }

        public DocumentLocalizedStringValueRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [IgnoreDataMember]
        public Guid? DocumentLocalizedStringId
        {
            // The getter converts through GetGuidValue. The setter passes the value, null
            // included, to the indexer under the same key.
            get { return GetGuidValue("documentlocalizedstringid"); }
            set { this["documentlocalizedstringid"] = value; }
        }
        [IgnoreDataMember]
        public string PlainText
        {
            get { return GetFieldValue<string>("plaintext"); }
            set { this["plaintext"] = value; }
        }
        [IgnoreDataMember]
        public Guid? ProductLanguageId
        {
            get { return GetGuidValue("productlanguageid"); }
            set { this["productlanguageid"] = value; }
        }
        /// <summary>
        /// The Name accessors are keyed by the id column itself, documentlocalizedstringid, and no
        /// name column appears in GetFieldNames.
        /// </summary>
        [IgnoreDataMember]
        public string DocumentLocalizedStringIdName
        {
            get { return this.GetReferenceFieldValueName("documentlocalizedstringid"); }
            set { this.SetReferenceFieldValueName("documentlocalizedstringid", value); }
        }
        [IgnoreDataMember]
        public string ProductLanguageIdName
        {
            get { return this.GetReferenceFieldValueName("productlanguageid"); }
            set { this.SetReferenceFieldValueName("productlanguageid", value); }
        }
#pragma warning disable 1591

        /// <summary>
        /// Previous accessors are read-only and use the same keys as the current-value properties.
        /// The reference-name variants go through GetPreviousReferenceFieldValueName.
        /// </summary>
        public Guid? PreviousDocumentLocalizedStringId
        {
            get { return GetPreviousGuidValue("documentlocalizedstringid"); }
        }
        public string PreviousDocumentLocalizedStringIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentlocalizedstringid"); }
        }
        public string PreviousPlainText
        {
            get { return GetPreviousFieldValue<string>("plaintext"); }
        }
        public Guid? PreviousProductLanguageId
        {
            get { return GetPreviousGuidValue("productlanguageid"); }
        }
        public string PreviousProductLanguageIdName
        {
            get { return GetPreviousReferenceFieldValueName("productlanguageid"); }
        }

        #region Field Changed
        /// <summary>
        /// Each flag passes one column key to HasChanged, so a renamed column must be changed here
        /// together with its property and Previous accessor.
        /// </summary>
        public bool DocumentLocalizedStringIdHasChanged
        {
            get { return this.HasChanged("documentlocalizedstringid"); }
        }
        public bool PlainTextHasChanged
        {
            get { return this.HasChanged("plaintext"); }
        }
        public bool ProductLanguageIdHasChanged
        {
            get { return this.HasChanged("productlanguageid"); }
        }

        #endregion
#pragma warning restore 1591
        /// <summary>
        /// Static class containing reference fields strings
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// documentlocalizedstringid
            /// </summary>
            public static readonly string DocumentLocalizedStringId = "documentlocalizedstringid";
            /// <summary>
            /// Inactive is only a key string; GetFieldNames does not include it and no property
            /// reads it.
            /// </summary>
            public static readonly string Inactive = "inactive";
            /// <summary>
            /// plaintext
            /// </summary>
            public static readonly string PlainText = "plaintext";
            /// <summary>
            /// productlanguageid
            /// </summary>
            public static readonly string ProductLanguageId = "productlanguageid";
        }


    }
}
