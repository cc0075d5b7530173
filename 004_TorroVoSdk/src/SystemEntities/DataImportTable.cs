/*
 * Describes a table used by one data import process and produces its CREATE TABLE script for SQL
 * Server, Azure SQL or Aurora MySQL. A DataImportTable holds DataImportTableColumn entries. Its
 * TableName comes from DatabaseType, BusinessObjectName, ProcessId and IsStagingTable.
 * GetCreateTableSql picks the dialect and asks each column for its own line. Raw tables store
 * source values as text columns named by SourceField and sized by RawColumnsSize, while staging
 * tables use typed columns named after the business object field. Those four properties and
 * Columns must be set before the name or script is requested.
 */
using TorroVo.Sdk.Database;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LorvoVia.Foundation.Extensions;
using System;

namespace TorroVo.Sdk.SystemEntities{
    public class DataImportTable {
        public DataImportTable() {
            this.Columns = new List<DataImportTableColumn>();
        }

        public int ProcessId { get; set; }
        public string BusinessObjectName { get; set; }
        /// <summary>
        /// The name of the first column whose Field is flagged as the primary key. It is null when
        /// there is no such column or Columns is empty.
        /// </summary>
        public string PrimaryKeyName {
            get { return this.Columns.FirstOrDefault(x => x.Field != null && x.Field.IsPrimaryKey.GetValueOrDefault())?.Field?.Name; }
        }
        public bool IsStagingTable { get; set; }
        public List<DataImportTableColumn> Columns { get; set; }
        public IDataImportManager DataImportManager { get; set; }
        public DatabaseType DatabaseType { get; set; }
        public bool TableCreated { get; set; }
        /// <summary>
        /// For example, with BusinessObjectName "Account" and ProcessId 42, Aurora MySQL gives
        /// "staging_account_42" or "raw_account_42", and every other type gives
        /// "[cdm].[Account_42_Staging]" or "[cdm].[Account_42_Raw]". On the MySQL path a null
        /// BusinessObjectName throws at ToLower.
        /// </summary>
        public string TableName {
            get {
                switch (this.DatabaseType) {
                    case DatabaseType.AuroraMySql:
                        return this.IsStagingTable ? $"staging_{BusinessObjectName.ToLower()}_{ProcessId}" : $"raw_{BusinessObjectName.ToLower()}_{ProcessId}";
                    default:
                        return this.IsStagingTable ? $"[cdm].[{BusinessObjectName}_{ProcessId}_Staging]" : $"[cdm].[{BusinessObjectName}_{ProcessId}_Raw]";
                }
            }
        }
        /// <summary>
        /// SqlServer and AzureSql share one script. Any other database type returns an empty string
        /// rather than throwing.
        /// </summary>
        public string GetCreateTableSql() {
            switch (this.DatabaseType) {
                case DatabaseType.SqlServer:
                case DatabaseType.AzureSql:
                    return GetSqlServerCreateTableScript();
                case DatabaseType.AuroraMySql:
                    return GetMySqlCreateTableScript();
                default:
                    return "";
            }
        }
        private string GetSqlServerCreateTableScript() {
            var sqlScriptBuilder = new StringBuilder();
            sqlScriptBuilder.AppendLine("CREATE TABLE {0}(".FormatSelf(this.TableName));
            var columnCount = this.Columns.Count;
            var fieldCount = 1;
            // Each column line ends with AppendLine, so the separating comma lands at the start of
            // the next line. With three columns the body reads "col1", ",col2", ",col3", with no
            // comma after the last. An empty Columns list yields only the opening and closing
            // lines.
            foreach(var column in this.Columns) {
                sqlScriptBuilder.AppendLine(column.GetSql(DatabaseType.SqlServer, this.IsStagingTable));
                if(fieldCount < columnCount) {
                    sqlScriptBuilder.Append(",");
                }
                fieldCount++;
            }
            // Closes the column list and puts the table on SQL Server's PRIMARY filegroup.
            sqlScriptBuilder.AppendLine(") ON [PRIMARY]");
            return sqlScriptBuilder.ToString();
        }
        private string GetMySqlCreateTableScript() {
            var sqlScriptBuilder = new StringBuilder();
            sqlScriptBuilder.AppendLine("CREATE TABLE " + this.TableName + "(");
            var columnCount = this.Columns.Count;
            var fieldCount = 1;
            foreach(var column in this.Columns) {
                sqlScriptBuilder.AppendLine(column.GetSql(DatabaseType.AuroraMySql, this.IsStagingTable));
                if(fieldCount < columnCount) {
                    sqlScriptBuilder.Append(",");
                }
                fieldCount++;
            }
            // The MySQL form ends with a bare parenthesis; it has no filegroup clause.
            sqlScriptBuilder.AppendLine(")");
            return sqlScriptBuilder.ToString();
        }
    }
    /// <summary>
    /// Maps one source field of the import to a business object field. The transformation, the
    /// linked flag and the field's type and length decide the raw column's size, and the staging
    /// column takes its name and type from Field.
    /// </summary>
    public class DataImportTableColumn {
        public string SourceField { get; set; }
        public string BusinessObjectFieldName { get; set; }
        public FieldTransformation Transformation { get; set; }
        public bool Required { get; set; }
        public bool ExcludeFromMainTable { get; set; }
        public bool IsLinkedField { get; set; }
        public BusinessObjectField Field { get; set; }
        public BusinessObjectField ResolveByField { get; set; }
        public bool IndexCreated { get; set; }
        public bool Inactive { get; set; }
        public int ColumnPosition { get; set; }
        public BusinessObject ReferenceBusinessObject { get; set; }
        /// <summary>
        /// Returns this column's definition line in the given dialect, or an empty string for an
        /// unsupported database type.
        /// </summary>
        public string GetSql(DatabaseType databaseType, bool isStagingTable) {
            switch (databaseType) {
                case DatabaseType.SqlServer:
                case DatabaseType.AzureSql:
                    return GetSqlServerScript(isStagingTable);
                case DatabaseType.AuroraMySql:
                    return GetMySqlScript(isStagingTable);
                default:
                    return "";
            }
        }
        /// <summary>
        /// Gives the raw text column's length as a string so that it can also be "max". Linked
        /// fields return "128" before Field is read; for any other column Field must be set or a
        /// NullReferenceException follows.
        /// </summary>
        public string RawColumnsSize {
            get {
                if(this.IsLinkedField) return "128";
                switch (this.Field.BusinessObjectFieldType) {
                    case BusinessObjectFieldType.Boolean:
                        return "50";
                    case BusinessObjectFieldType.Char:
                        return "50";
                    case BusinessObjectFieldType.Currency:
                    case BusinessObjectFieldType.Date:
                    case BusinessObjectFieldType.DateTime:
                    case BusinessObjectFieldType.Time:
                        return "200";
                    case BusinessObjectFieldType.Decimal:
                    case BusinessObjectFieldType.ExternalFile:
                    case BusinessObjectFieldType.Image:
                    case BusinessObjectFieldType.LocalizedText:
                    case BusinessObjectFieldType.String:
                    case BusinessObjectFieldType.Blob:
                        // A MaxLength of 3995 or more gives "max", and a length of 100 gives
                        // "105". A null MaxLength fails the comparison, falls into the else branch
                        // and becomes 3995 + 5, so "4000".
                        if (this.Field.MaxLength >= 3995)
                            return "max";
                        else {
                            // Data with encoding will take more room in the varchar field.
                            // Hence we need to add some extra space.
                            return ((this.Field.MaxLength ?? 3995) + 5).ToString();
                        }
                    case BusinessObjectFieldType.Double:
                        return "50";
                    case BusinessObjectFieldType.Hashtable:
                        return "max";
                    case BusinessObjectFieldType.Int32:
                        return "50";
                    case BusinessObjectFieldType.Int64:
                        return "50";
                    case BusinessObjectFieldType.Lookup:
                    case BusinessObjectFieldType.UniqueIdentifier:
                    case BusinessObjectFieldType.Owner:
                        // For reference-like fields the size depends on how the raw value is
                        // matched: legacy ids use 200, while text comparison and resolve-by-field
                        // use 450. Any other transformation uses 50.
                        switch(this.Transformation) {
                            case FieldTransformation.LegacyId:
                            case FieldTransformation.LookupMapAndLegacyId:
                                return "200";
                            case FieldTransformation.TextComparison:
                                return "450";
                            case FieldTransformation.ResolveByField:
                                return "450";
                            default:
                                return "50";
                        }
                    case BusinessObjectFieldType.MultiChoice:
                        // Multi-choice values get 450 under text comparison and 200 otherwise.
                        return this.Transformation == FieldTransformation.TextComparison ? "450" : "200";
                    case BusinessObjectFieldType.Money:
                        return "200";
                    // Any field type not listed above gets 4000.
                    default:
                        return "4000";
                }
            }
        }
        /// <summary>
        /// A staging column is named by Field.ProperCaseName and given its typed SQL Server type. A
        /// primary key column also gets a NewSequentialId() default, so inserted rows without a key
        /// receive a generated GUID. A raw column doubles every "]" in SourceField to keep the
        /// bracketed identifier intact, so "a]b" becomes [a]]b], and a size of "max" becomes
        /// nvarchar(max).
        /// </summary>
        private string GetSqlServerScript(bool isStagingTable) {
            if(isStagingTable) {
                return "[{0}] {1} NULL{2}".FormatSelf(this.Field.ProperCaseName, Field.GetSqlServerFieldTypeName(), Field.IsPrimaryKey.GetValueOrDefault() ? " Default NewSequentialId()" : "");
            }
            return "[{0}] [nvarchar]({1}) NULL".FormatSelf(this.SourceField?.Replace("]", "]]"), this.RawColumnsSize);
        }
        /// <summary>
        /// A staging column is backtick-quoted with the field's MySQL type. A raw column doubles
        /// every backtick in SourceField. Because MySQL has no varchar(max), a "max" size becomes
        /// LONGTEXT; otherwise, for example, a size of "105" becomes varchar(105).
        /// </summary>
        private string GetMySqlScript(bool isStagingTable) {
            if(isStagingTable) {
                return "`" + Field.ProperCaseName + "` " + Field.GetMySqlFieldTypeName() + " NULL";
            }
            var sourceField = this.SourceField?.Replace("`", "``");
            var result = this.RawColumnsSize == "max" ? "`" + sourceField + "` LONGTEXT NULL" : "`" + sourceField + "` varchar(" + this.RawColumnsSize + ") NULL";
            return result;
        }
    }
}
