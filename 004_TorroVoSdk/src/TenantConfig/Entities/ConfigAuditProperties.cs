using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    /// <summary>
    /// Field-name constants for the audit table. The class name says ConfigAudit, but the table is
    /// named "audit".
    /// </summary>
    public static class ConfigAuditProperties
    {
        #region Database Constants
        /// <summary>
        /// The name of the ConfigAudit table in the database
        /// </summary>
        public static readonly string DatabaseTableName = "audit";
        /// <summary>
        /// The name of the ConfigAudit primary key in the database
        /// </summary>
        public static readonly string DatabasePrimaryKeyName = "auditid";
        #endregion
        #region Properties
        /// <summary>
        /// Holds the 'recordid' mapped field name
        /// </summary>
        public static readonly string RecordId = "recordid";
        /// <summary>
        /// Holds the 'recordidtable' mapped field name
        /// </summary>
        public static readonly string RecordIdTable = "recordidtable";
        /// <summary>
        /// Holds the 'recordtitle' mapped field name
        /// </summary>
        public static readonly string RecordTitle = "recordtitle";
        /// <summary>
        /// Holds the 'operation' mapped field name
        /// </summary>
        public static readonly string Operation = "operation";
        /// <summary>
        /// Holds the 'comments' mapped field name
        /// </summary>
        public static readonly string Comments = "comments";
        #endregion
        #region MetaData
        /// <summary>
        /// MetaData for RecordIdTable
        /// </summary>
        public static readonly int RecordIdTable_MaxLength = 256;
        /// <summary>
        /// MetaData for RecordTitle
        /// </summary>
        public static readonly int RecordTitle_MaxLength = 8000;
        /// <summary>
        /// MetaData for Comments
        /// </summary>
        public static readonly int Comments_MaxLength = 8000;
        #endregion
    }
}
