using TorroVo.Sdk;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Operations regarding DataChangeTracker
    /// </summary>
    public static class DataChangeTrackerProperties
    {
        /// <summary>
        /// Database Table Name of business data.
        /// </summary>
        public static readonly string DatabaseTableName = "datachangetracker";

        /// <summary>
        /// Primary key name of business data.
        /// </summary>
        public static readonly string DatabasePrimaryKeyName = "datachangetrackerid";

        /// <summary>
        /// Column name [recordid]
        /// </summary>
        public static readonly string RecordId = "recordid";

        /// <summary>
        /// Column name [recordidtablename]
        /// </summary>
        public static readonly string RecordIdTableName = "recordidtablename";

        /// <summary>
        /// Column name [changetype]
        /// </summary>
        public static readonly string ChangeType = "changetype";

        /// <summary>
        /// Column name [userid]
        /// </summary>
        public static readonly string UserId = "userid";

        /// <summary>
        /// Maximum length of RecordIdTableName.
        /// </summary>
        public static readonly int RecordIdTableName_MaxLength = 128;
    }
}
