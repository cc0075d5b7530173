/*
 * Provides the auditchangeset table, key and column names as static strings, so callers can name
 * columns without repeating literals, along with maximum lengths for the two text values that have
 * one. Each value matches a literal used by AuditChangeSet, so renaming a column means changing
 * both.
 */
#pragma warning disable
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    public static class AuditChangeSetProperties
    {
		#region Static

		/// <summary>
		/// These are static readonly rather than const, so they cannot be used as attribute
		/// arguments or switch case labels, and callers read the current value at run time instead
		/// of a copy compiled in.
		/// </summary>
		public static readonly string DatabaseTableName = "auditchangeset";
		public static readonly string DatabasePrimaryKeyName = "auditchangesetid";
		/// <summary>
		/// The primary field is fieldname, the same column as FieldName below.
		/// </summary>
		public static readonly string PrimaryFieldName = "fieldname";
		public static readonly string AuditId = "auditid";
		public static readonly string FieldName = "fieldname";
		public static readonly string NewValue = "newvalue";
		public static readonly string PreviousValue = "previousvalue";
		public static readonly string PreviousBooleanValue = "previousbooleanvalue";
		public static readonly string NewBooleanValue = "newbooleanvalue";
		public static readonly string PreviousDateValue = "previousdatevalue";
		public static readonly string NewDateValue = "newdatevalue";
		public static readonly string PreviousDecimalValue = "previousdecimalvalue";
		public static readonly string NewDecimalValue = "newdecimalvalue";
		public static readonly string PreviousIntValue = "previousintvalue";
		public static readonly string NewIntValue = "newintvalue";
		public static readonly string PreviousGuidValue = "previousguidvalue";
		public static readonly string NewGuidValue = "newguidvalue";
		public static readonly string PreviousDateTimeValue = "previousdatetimevalue";
		public static readonly string NewDateTimeValue = "newdatetimevalue";
		public static readonly string PreviousTimeValue = "previoustimevalue";
		public static readonly string NewTimeValue = "newtimevalue";
		public static readonly string FieldType = "fieldtype";
		public static readonly string PreviousChecklistValue = "previouschecklistvalue";
		public static readonly string NewChecklistValue = "newchecklistvalue";
		/// <summary>
		/// Alias under which the formatted change-set queries return the joined audit's tablename.
		/// </summary>
		public static readonly string AuditIdName = "auditid_cwname";
		public static readonly int FieldName_MaxLength = 128;
		/// <summary>
		/// The limit of 128 matches AuditProperties.TableName_MaxLength, the column this display
		/// name is selected from.
		/// </summary>
		public static readonly int AuditIdName_MaxLength = 128;


		#endregion
    }
}
#pragma warning restore
