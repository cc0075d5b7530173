/*
 * Maps a mobilelocalizedstring row that ties a business object Guid to a localized string Guid.
 * Each typed property reads or writes its lower-case column through the BusinessData indexer,
 * while the Name properties go through the reference-name helpers. GetFieldNames lists the
 * columns, and Fields exposes the keys for the three typed columns.
 */
using System;
using System.Data;

namespace TorroVo.Sdk.SystemEntities
{
    [System.Runtime.Serialization.DataContract]
    public class MobileLocalizedString : BusinessData
    {
        /// <summary>
        /// A string representing the logical name of the database table containing instances of this type.
        /// </summary>
        public const string DatabaseTableName = "mobilelocalizedstring";

        /// <summary>
        /// A string representing the logical name of the primary column of the database table containing instances of this type.
        /// </summary>
        public const string DatabasePrimaryKeyName = "mobilelocalizedstringid";

        /// <summary>
        /// Returns a new nine-entry array on each call. The list includes audit columns and
        /// validforexport, which have no typed property here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
                "businessobjectid",
                "createdby",
                "createdon",
                "inactive",
                "localizedstringid",
                DatabasePrimaryKeyName,
                "modifiedby",
                "modifiedon",
                "validforexport"
            };
        }

        /// <summary>
        /// Supplies the table and key names to BusinessData. This type declares no PrimaryFieldName
        /// and no query builders of its own.
        /// </summary>
        public MobileLocalizedString() 
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? BusinessObjectId
        {
            get { return this.GetGuidValue("businessobjectid"); }
            set { this["businessobjectid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public bool? Inactive
        {
            get { return this.GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? LocalizedStringId
        {
            get { return this.GetGuidValue("localizedstringid"); }
            set { this["localizedstringid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string BusinessObjectIdName
        {
            get { return this.GetReferenceFieldValueName("businessobjectid"); }
            set { this.SetReferenceFieldValueName("businessobjectid", value); }
        }

        /// <summary>
        /// Reads and writes through the reference-name helpers with the localizedstringid key
        /// rather than through the indexer.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string LocalizedStringIdName
        {
            get { return this.GetReferenceFieldValueName("localizedstringid"); }
            set { this.SetReferenceFieldValueName("localizedstringid", value); }
        }


        /// <summary>
        /// Only the typed columns appear here; the primary key, audit columns and validforexport
        /// have no entry.
        /// </summary>
        public static class Fields
        {
            public static readonly string BusinessObjectId = "businessobjectid";

            public static readonly string Inactive = "inactive";

            public static readonly string LocalizedStringId = "localizedstringid";
        }
    }
}
