/*
 * Wraps a configurationpackage record in typed accessors over the BusinessData field store. Each
 * typed property reads with GetFieldValue and writes through the base indexer under a key from
 * Fields, so the property and the stored column share one value. The Previous and HasChanged
 * members ask the base class about the same keys. GetFieldNames lists the stored columns,
 * including validforexport, which has no typed accessor.
 */
using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ConfigurationPackage : BusinessData
    {
        /// <summary>
        /// Passes this entity's table and primary key column names to the BusinessData constructor.
        /// </summary>
        public ConfigurationPackage():base(DatabaseTableName,DatabasePrimaryKeyName)
        {
        }
        
        public const string DatabaseTableName = "configurationpackage";
        public const string DatabasePrimaryKeyName = "configurationpackageid";
        /// <summary>
        /// Same string as Fields.Name, so the primary field is the name column.
        /// </summary>
        public const string PrimaryFieldName="name";


        /// <summary>
        /// Builds a new array on each call, so a caller may change it without affecting others. It
        /// puts the key column first and includes validforexport, which no property here exposes.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                DatabasePrimaryKeyName,
                Fields.Inactive,
                Fields.Name,
                "validforexport",
                Fields.Version
            };
        }



        #region Properties

        /// <summary>
        /// - Inactive
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>(Fields.Inactive); }
            set { this[Fields.Inactive] = value; }
        }
        /// <summary>
        /// - Name
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>(Fields.Name); }
            set { this[Fields.Name] = value; }
        }
        /// <summary>
        /// - Version
        /// </summary>
        [IgnoreDataMember]
        public decimal? Version
        {
            get { return GetFieldValue<decimal?>(Fields.Version); }
            set { this[Fields.Version] = value; }
        }
        public bool? PreviousInactive { get { return GetPreviousFieldValue<bool?>(Fields.Inactive); } }
        public string PreviousName { get { return GetPreviousFieldValue<string>(Fields.Name); } }
        public decimal? PreviousVersion { get { return GetPreviousFieldValue<decimal?>(Fields.Version); } }

        public bool InactiveHasChanged { get { return HasChanged(Fields.Inactive); } }
        public bool NameHasChanged { get { return HasChanged(Fields.Name); } }
        public bool VersionHasChanged { get { return HasChanged(Fields.Version); } }

        #endregion

        public static class Fields
        {
            public const string Inactive = "inactive";
            public const string Name = "name";
            public const string Version = "version";
        }
    }
}
