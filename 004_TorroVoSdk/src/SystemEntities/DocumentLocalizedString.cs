/*
 * Wraps a documentlocalizedstring row as a BusinessData record whose typed properties read and
 * write base-indexer entries under the lowercase column names. Each of the three columns has a
 * getter/setter, a read-only Previous accessor and a HasChanged flag. All of them go through
 * base-class helpers with the same key string. Fields exposes those key strings as static values.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DocumentLocalizedString : BusinessData
    {
        public const string DatabaseTableName = "documentlocalizedstring";
        public const string DatabasePrimaryKeyName = "documentlocalizedstringid";
        public const string PrimaryFieldName = "objecttablename";

        /// <summary>
        /// The new modifier hides the base static method, so callers get this list only when they
        /// name DocumentLocalizedString. Each call allocates a fresh array of the four columns,
        /// primary key included, so a caller may change it without affecting others.
        /// </summary>
        public static new string[] GetFieldNames()
        {
            return new string[]
            {
                "documentlocalizedstringid",
                "fieldname",
                "objectid",
                "objecttablename"
            };
        }

        public DocumentLocalizedString() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [IgnoreDataMember]
        public string FieldName
        {
            get { return GetFieldValue<string>("fieldname"); }
            set { this["fieldname"] = value; }
        }
        [IgnoreDataMember]
        public Guid? ObjectId
        {
            // Guid columns are read through GetGuidValue instead of GetFieldValue, leaving
            // conversion of the stored value to that helper.
            get { return GetGuidValue("objectid"); }
            set { this["objectid"] = value; }
        }
        [IgnoreDataMember]
        public string ObjectTableName
        {
            get { return GetFieldValue<string>("objecttablename"); }
            set { this["objecttablename"] = value; }
        }
#pragma warning disable 1591

        /// <summary>
        /// Previous accessors pass the same column key to the base previous-value helpers and have
        /// no setters.
        /// </summary>
        public string PreviousFieldName
        {
            get { return GetPreviousFieldValue<string>("fieldname"); }
        }
        public Guid? PreviousObjectId
        {
            get { return GetPreviousGuidValue("objectid"); }
        }
        public string PreviousObjectTableName
        {
            get { return GetPreviousFieldValue<string>("objecttablename"); }
        }

        #region Field Changed
        /// <summary>
        /// Each flag asks HasChanged about its one column key, so renaming a column means changing
        /// the getter, setter, Previous accessor and this flag together.
        /// </summary>
        public bool FieldNameHasChanged
        {
            get { return this.HasChanged("fieldname"); }
        }
        public bool ObjectIdHasChanged
        {
            get { return this.HasChanged("objectid"); }
        }
        public bool ObjectTableNameHasChanged
        {
            get { return this.HasChanged("objecttablename"); }
        }

        #endregion
#pragma warning restore 1591
        /// <summary>
        /// Static class containing reference fields strings
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// fieldname
            /// </summary>
            public static readonly string FieldName = "fieldname";
            /// <summary>
            /// Inactive has no typed property here and is not in GetFieldNames; it exists only as a
            /// key string.
            /// </summary>
            public static readonly string Inactive = "inactive";
            /// <summary>
            /// objectid
            /// </summary>
            public static readonly string ObjectId = "objectid";
            /// <summary>
            /// objecttablename
            /// </summary>
            public static readonly string ObjectTableName = "objecttablename";
        }


    }
}
