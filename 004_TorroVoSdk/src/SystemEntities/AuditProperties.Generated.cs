/*
 * Names the audit table's columns and display-name aliases as static strings, with limits on text
 * length. Its key, auditid, is the column that AuditChangeSet references through AuditId and joins
 * on.
 */
#pragma warning disable
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    public static class AuditProperties
    {
		#region Static

		public static readonly string DatabaseTableName = "audit";
		public static readonly string DatabasePrimaryKeyName = "auditid";
		/// <summary>
		/// tablename is the primary field, and it is the column the change-set queries select from
		/// the joined audit as auditid_cwname.
		/// </summary>
		public static readonly string PrimaryFieldName = "tablename";
		public static readonly string TableName = "tablename";
		public static readonly string Operation = "operation";
		public static readonly string RecordId = "recordid";
		public static readonly string RecordTitle = "recordtitle";
		public static readonly string Comments = "comments";
		public static readonly string ErrorManagementReasonId = "errormanagementreasonid";
		public static readonly string ApplicationId = "applicationid";
		/// <summary>
		/// The _cwname entries follow the same suffix pattern as
		/// AuditChangeSetProperties.AuditIdName, which the change-set queries use as the alias for
		/// a joined display value.
		/// </summary>
		public static readonly string ApplicationIdName = "applicationid_cwname";
		public static readonly string ErrorManagementReasonIdName = "errormanagementreasonid_cwname";
		public static readonly string OperationName = "operation_cwname";
		public static readonly int TableName_MaxLength = 128;
		/// <summary>
		/// RecordTitle and Comments both allow up to 4000 characters, far more than the 128 allowed
		/// for TableName.
		/// </summary>
		public static readonly int RecordTitle_MaxLength = 4000;
		public static readonly int Comments_MaxLength = 4000;
		public static readonly int ApplicationIdName_MaxLength = 100;
		public static readonly int ErrorManagementReasonIdName_MaxLength = 450;


		#endregion
    }
}
#pragma warning restore
