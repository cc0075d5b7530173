/*
 * Wraps a dashboardallowedurl record in typed accessors over the BusinessData store: a name, a URL
 * and an inactive flag. Setters write through the base indexer under a key from Fields, and
 * getters read back with GetFieldValue. The Previous and HasChanged members ask the base class
 * about the same keys. The URL is held as plain text, and nothing here checks its form.
 */
using System.Runtime.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DashboardAllowedUrl : BusinessData
    {
        /// <summary>
        /// Passes this entity's table and primary key column names to the BusinessData constructor.
        /// </summary>
        public DashboardAllowedUrl():base(DatabaseTableName,DatabasePrimaryKeyName)
        {
        }
        
        public const string DatabaseTableName = "dashboardallowedurl";
        public const string DatabasePrimaryKeyName = "dashboardallowedurlid";
        public const string PrimaryFieldName="name";


        /// <summary>
        /// Returns a new array on each call. validforexport is listed as a column, but it has no
        /// property and no Fields entry here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                DatabasePrimaryKeyName,
                Fields.Inactive,
                Fields.Name,
                Fields.URL,
                "validforexport"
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
        /// - URL
        /// </summary>
        [IgnoreDataMember]
        public string URL
        {
            // Stored under the lowercase key url, so the property name URL and the column name
            // differ only in case.
            get { return GetFieldValue<string>(Fields.URL); }
            set { this[Fields.URL] = value; }
        }
        public bool? PreviousInactive { get { return GetPreviousFieldValue<bool?>(Fields.Inactive); } }
        public string PreviousName { get { return GetPreviousFieldValue<string>(Fields.Name); } }
        public string PreviousURL { get { return GetPreviousFieldValue<string>(Fields.URL); } }

        public bool InactiveHasChanged { get { return HasChanged(Fields.Inactive); } }
        public bool NameHasChanged { get { return HasChanged(Fields.Name); } }
        public bool URLHasChanged { get { return HasChanged(Fields.URL); } }

        #endregion

        public static class Fields
        {
            public const string Inactive = "inactive";
            public const string Name = "name";
            public const string URL = "url";
        }
    }
}
