/*
 * Wraps a datapackageversion record in typed accessors over the BusinessData store: a name, a
 * decimal PackageVersion and an inactive flag. Each property reads with GetFieldValue and writes
 * through the base indexer under its Fields key. The Previous and HasChanged members query the
 * base class for the same keys. Unlike most entities in this folder, its GetFieldNames carries no
 * validforexport column.
 */
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DataPackageVersion : BusinessData
    {
        /// <summary>
        /// Passes this entity's table and primary key column names to the BusinessData constructor.
        /// </summary>
        public DataPackageVersion():base(DatabaseTableName,DatabasePrimaryKeyName)
        {
        }
        
        public const string DatabaseTableName = "datapackageversion";
        public const string DatabasePrimaryKeyName = "datapackageversionid";
        public const string PrimaryFieldName="name";


        /// <summary>
        /// Returns a new array on each call, holding the key column, inactive, name and
        /// packageversion.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                DatabasePrimaryKeyName,
                Fields.Inactive,
                Fields.Name,
                Fields.PackageVersion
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
        /// - PackageVersion
        /// </summary>
        [IgnoreDataMember]
        public decimal? PackageVersion
        {
            // Typed as decimal?, so callers must handle null. Values compare numerically: 1.10 and
            // 1.1 are equal as decimals, and 1.2 is greater than 1.10.
            get { return GetFieldValue<decimal?>(Fields.PackageVersion); }
            set { this[Fields.PackageVersion] = value; }
        }
        public bool? PreviousInactive { get { return GetPreviousFieldValue<bool?>(Fields.Inactive); } }
        public string PreviousName { get { return GetPreviousFieldValue<string>(Fields.Name); } }
        public decimal? PreviousPackageVersion { get { return GetPreviousFieldValue<decimal?>(Fields.PackageVersion); } }

        public bool InactiveHasChanged { get { return HasChanged(Fields.Inactive); } }
        public bool NameHasChanged { get { return HasChanged(Fields.Name); } }
        public bool PackageVersionHasChanged { get { return HasChanged(Fields.PackageVersion); } }

        #endregion

        public static class Fields
        {
            public const string Inactive = "inactive";
            public const string Name = "name";
            public const string PackageVersion = "packageversion";
        }
    }
}
