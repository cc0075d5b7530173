using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    /// <summary>
    /// Field-name constants for audit change sets. Each data type has its own previous/new column
    /// pair, so a change is presumably stored in the pair that fits its field type.
    /// </summary>
    public static class ConfigAuditChangeSetProperties
    {
        #region Database Constants
        /// <summary>
        /// The name of the ConfigAuditChangeSet table in the database
        /// </summary>
        public static readonly string DatabaseTableName = "auditchangeset";
        /// <summary>
        /// The name of the ConfigAuditChangeSet primary key in the database
        /// </summary>
        public static readonly string DatabasePrimaryKeyName = "auditchangesetid";
        #endregion
        #region Properties
        /// <summary>
        /// Holds the 'auditid' mapped field name
        /// </summary>
        public static readonly string AuditId = "auditid";
        /// <summary>
        /// Holds the 'fieldname' mapped field name
        /// </summary>
        public static readonly string FieldName = "fieldname";
        /// <summary>
        /// Holds the 'newvalue' mapped field name
        /// </summary>
        public static readonly string NewValue = "newvalue";
        /// <summary>
        /// Holds the 'previousvalue' mapped field name
        /// </summary>
        public static readonly string PreviousValue = "previousvalue";
        /// <summary>
        /// Holds the 'previousbooleanvalue' mapped field name
        /// </summary>
        public static readonly string PreviousBooleanValue = "previousbooleanvalue";
        /// <summary>
        /// Holds the 'newbooleanvalue' mapped field name
        /// </summary>
        public static readonly string NewBooleanValue = "newbooleanvalue";
        /// <summary>
        /// Holds the 'previousdatevalue' mapped field name
        /// </summary>
        public static readonly string PreviousDateValue = "previousdatevalue";
        /// <summary>
        /// Holds the 'newdatevalue' mapped field name
        /// </summary>
        public static readonly string NewDateValue = "newdatevalue";
        /// <summary>
        /// Holds the 'previousdecimalvalue' mapped field name
        /// </summary>
        public static readonly string PreviousDecimalValue = "previousdecimalvalue";
        /// <summary>
        /// Holds the 'newdecimalvalue' mapped field name
        /// </summary>
        public static readonly string NewDecimalValue = "newdecimalvalue";
        /// <summary>
        /// Holds the 'previousintvalue' mapped field name
        /// </summary>
        public static readonly string PreviousIntValue = "previousintvalue";
        /// <summary>
        /// Holds the 'newintvalue' mapped field name
        /// </summary>
        public static readonly string NewIntValue = "newintvalue";
        /// <summary>
        /// Holds the 'previousguidvalue' mapped field name
        /// </summary>
        public static readonly string PreviousGuidValue = "previousguidvalue";
        /// <summary>
        /// Holds the 'newguidvalue' mapped field name
        /// </summary>
        public static readonly string NewGuidValue = "newguidvalue";
        /// <summary>
        /// Holds the 'previousdatetimevalue' mapped field name
        /// </summary>
        public static readonly string PreviousDateTimeValue = "previousdatetimevalue";
        /// <summary>
        /// Holds the 'newdatetimevalue' mapped field name
        /// </summary>
        public static readonly string NewDateTimeValue = "newdatetimevalue";
        /// <summary>
        /// Holds the 'previoustimevalue' mapped field name
        /// </summary>
        public static readonly string PreviousTimeValue = "previoustimevalue";
        /// <summary>
        /// Holds the 'newtimevalue' mapped field name
        /// </summary>
        public static readonly string NewTimeValue = "newtimevalue";
        /// <summary>
        /// Holds the 'fieldtype' mapped field name
        /// </summary>
        public static readonly string FieldType = "fieldtype";
        /// <summary>
        /// Holds the 'previouschecklistvalue' mapped field name
        /// </summary>
        public static readonly string PreviousChecklistValue = "previouschecklistvalue";
        /// <summary>
        /// Holds the 'newchecklistvalue' mapped field name
        /// </summary>
        public static readonly string NewChecklistValue = "newchecklistvalue";
        /// <summary>
        /// Holds the 'auditid_cwname' mapped field name
        /// </summary>
        public static readonly string AuditIdName = "auditid_cwname";
        #endregion
        #region MetaData
        /// <summary>
        /// MetaData for FieldName
        /// </summary>
        public static readonly int FieldName_MaxLength = 256;
        /// <summary>
        /// MetaData for AuditIdName
        /// </summary>
        public static readonly int AuditIdName_MaxLength = 4000;
        #endregion
    }
}
