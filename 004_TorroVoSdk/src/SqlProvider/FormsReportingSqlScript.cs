/*
 * Builds SQL Server scripts, wrapped in ExecuteSqlQueryRequest objects, that keep a flattened
 * reporting copy of form assessments in the CDR schema. Create scripts come from the document's
 * question identifier metadata: a main table keyed by AssessmentId with sparse columns for its
 * questions, an extra table keyed by AssessmentId and RowId for each unlimited-rows grid, and a
 * view over each table. Load scripts turn an assessment's answers into named parameters and a
 * MERGE that inserts or updates one row. RetrieveAssessments finds assessments whose reporting row
 * is missing or out of date, and delete scripts remove one assessment's rows or drop the tables
 * and views. The schema script must run before any table script, and each table script before its
 * view.
 */
using TorroVo.Sdk.Enums;

using TorroVo.Sdk.Interface;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace TorroVo.Sdk.SqlProvider
{
    /// <summary>
    /// Holds only readonly settings, and each public method builds and returns new requests, so one
    /// instance can serve any document.
    /// </summary>
    public class FormsReportingSqlScript : IFormsReportingSqlScript
    {
        /// <summary>
        /// Question types that get reporting columns and whose answers are loaded;
        /// GetCreateDocumentTableScript drops identifiers of other types before building anything,
        /// and LoadMainFormsReportingTable skips answers of other types. The unlimited-rows grid
        /// type is listed so its parent identifier passes this filter and can yield its own table,
        /// though it gets no column of its own.
        /// </summary>
        private readonly List<QuestionType> ReportingQuestionTypes = new List<QuestionType>
        {
            QuestionType.PickListQuestion,
            QuestionType.MultipleChoiceQuestion,
            QuestionType.CheckListQuestion,
            QuestionType.DateQuestion,
            QuestionType.DecimalQuestion,
            QuestionType.LookupQuestion,
            QuestionType.NumericQuestion,  
            QuestionType.ParagraphQuestion,
            QuestionType.SingleLineQuestion,
            QuestionType.TrueFalseQuestion,
            QuestionType.Time,
            QuestionType.SecondaryGridQuestion_UnlimitedRows
        };
        /// <summary>
        /// Schema that holds every reporting table, view and index. The drop and delete statements
        /// in GetDeleteScript and GetDeleteReportingRecordsScript write [CDR] literally, so a
        /// change here has to be made there as well.
        /// </summary>
        private const string SchemaName = "CDR";
        /// <summary>
        /// Schema of the source entity tables read by RetrieveAssessments; it is used nowhere else.
        /// </summary>
        private const string DboSchemaName = "dbo";

        /// <summary>
        /// Gets the main table delete SQL script
        /// </summary>
        /// <returns> The sql query.</returns>
        public ExecuteSqlQueryRequest GetDeleteScript(
            IFormsMetadataManager formsMetadataManager,
            Guid documentId,
            string reportingTableName)
        {
            var sqlQuery = new StringBuilder();
            // The view is dropped first and then the table, each behind an existence check, so the
            // script runs when either or both are missing; OBJECT_ID with type 'V' only matches
            // views and sys.objects type 'U' only matches user tables.
            sqlQuery.AppendFormat(" IF OBJECT_ID ('[{0}].[vw_{1}]', 'V') IS NOT NULL  ", SchemaName, reportingTableName);
            sqlQuery.AppendLine().AppendFormat("DROP VIEW [{0}].[vw_{1}]", SchemaName, reportingTableName);
            sqlQuery.AppendLine().AppendFormat("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[CDR].[" + reportingTableName + "]') AND type in (N'U'))\r\nBegin\r\nDROP TABLE [CDR].[" + reportingTableName + "]\r\nEnd");
            // Grid parents are the unlimited-rows identifiers with no RowId; each owns a table
            // named by appending its Name to the reporting table name, e.g. table Intake with grid
            // Meds gives [CDR].[IntakeMeds] and [CDR].[vw_IntakeMeds]. With no grids only the main
            // objects are dropped.
            var unlimitedIdentifiers = formsMetadataManager.DocumentIdentifierManager.GetByDocument(documentId)
                .Where(x => x.QuestionType == QuestionType.SecondaryGridQuestion_UnlimitedRows && !x.RowId.HasValue).ToList();
            if (unlimitedIdentifiers != null && unlimitedIdentifiers.Count > 0)
            {
                foreach (var unlimitedQuestionIdentifier in unlimitedIdentifiers)
                {
                    string identifier = string.Format("{0}{1}", reportingTableName, unlimitedQuestionIdentifier.Name);

                    // Statements for each grid go into the same builder, so one request's query
                    // text drops the main objects and every grid's objects.
                    sqlQuery.AppendFormat(" IF OBJECT_ID ('[{0}].[vw_{1}]', 'V') IS NOT NULL  ", SchemaName, identifier);
                    sqlQuery.AppendLine().AppendFormat("DROP VIEW [{0}].[vw_{1}]", SchemaName, identifier);
                    sqlQuery.AppendLine().AppendFormat("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[CDR].[" + identifier + "]') AND type in (N'U'))\r\nBegin\r\nDROP TABLE [CDR].[" + identifier + "]\r\nEnd");
                }
            }
            return new ExecuteSqlQueryRequest()
            {
                SqlQuery = sqlQuery.ToString()
            };
        }

        /// <summary>
        /// Delete assessment from reporting records.
        /// </summary>
        public ExecuteSqlQueryRequest GetDeleteReportingRecordsScript(
            IFormsMetadataManager formsMetadataManager,
            Guid documentId,
            Guid assessmentid)
        {
            var sqlQuery = new StringBuilder();
            var result = new ExecuteSqlQueryRequest();
            var document = formsMetadataManager.DocumentManager.Get(documentId, ignoreMissingData: false);
            // When the document is missing or has no reporting table name, the request goes back
            // with no query text set and no parameters, so there is nothing to delete.
            if (document == null || string.IsNullOrEmpty(document.ReportingTableName))
            {
                return result;
            }

            // Each DELETE sits behind an existence check on its table, so a document whose
            // reporting tables were never created or were already dropped still yields a script
            // that runs.
            sqlQuery.AppendLine().AppendFormat("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[CDR].[" + document.ReportingTableName + "]') AND type in (N'U'))\r\nBegin\r\nDELETE FROM [CDR].[" + document.ReportingTableName + "] WHERE AssessmentId=@AssessmentId\r\nEnd");
            // The main DELETE and every grid DELETE share this single @AssessmentId parameter, so
            // the assessment's grid rows are removed along with its main row.
            result.AddParameter("AssessmentId", assessmentid);
            var unlimitedIdentifiers = formsMetadataManager.DocumentIdentifierManager.GetByDocument(documentId)
                .Where(x => x.QuestionType == QuestionType.SecondaryGridQuestion_UnlimitedRows && !x.RowId.HasValue).ToList();
            if (unlimitedIdentifiers != null && unlimitedIdentifiers.Count > 0)
            {
                foreach (var unlimitedQuestionIdentifier in unlimitedIdentifiers)
                {
                    // Grid table names are built the same way as in GetDeleteScript and
                    // CreateUnlimitedTableScript: reporting table name followed by the grid
                    // identifier's Name.
                    string identifier = string.Format("{0}{1}", document.ReportingTableName, unlimitedQuestionIdentifier.Name);

                    sqlQuery.AppendLine().AppendFormat("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[CDR].[" + identifier + "]') AND type in (N'U'))\r\nBegin\r\nDELETE FROM [CDR].[" + identifier + "] WHERE AssessmentId=@AssessmentId\r\nEnd");
                }
            }
            result.SqlQuery = sqlQuery.ToString();
            return result;
        }

        /// <summary>
        /// Gets the script to create the main and unlimited tables and appropriate views.
        /// </summary>
        public List<ExecuteSqlQueryRequest> GetCreateDocumentTableScript(
            IFormsMetadataManager formsMetadataManager,
            Guid documentId,
            string reportingTableName)
        {
            // Requests are added in the order they must run: main table, main view, then for each
            // grid its table followed by its view, because each view selects from a table that
            // must already exist.
            var result = new List<ExecuteSqlQueryRequest>();
            // Identifiers of question types outside ReportingQuestionTypes are dropped here, so
            // none of the later scripts sees them.
            var questionIdentifierRecords = formsMetadataManager.DocumentIdentifierManager.GetByDocument(documentId)
                .Where(x => ReportingQuestionTypes.Contains(x.QuestionType)).ToList();
            // Only identifiers without a RowId go into the main table; grid parents are among
            // them, but ResolveQuestionIdentifier gives them no column.
            result.Add(CreateMainTableScript(reportingTableName, questionIdentifierRecords
                .Where(x=>!x.RowId.HasValue).ToList()));
            // The main view leaves out grid parents, which have no column to select.
            result.Add(CreateViewScript(reportingTableName, 
                questionIdentifierRecords
                    .Where(x => x.QuestionType != QuestionType.SecondaryGridQuestion_UnlimitedRows && !x.RowId.HasValue).ToList()));
            
            var unlimitedIdentifiers = questionIdentifierRecords
                .Where(x => x.QuestionType == QuestionType.SecondaryGridQuestion_UnlimitedRows && !x.RowId.HasValue).ToList();

            foreach (var unlimitedQuestionIdentifier in unlimitedIdentifiers)
            {
                result.Add(CreateUnlimitedTableScript(reportingTableName, unlimitedQuestionIdentifier, questionIdentifierRecords));
                // A grid's children are the identifiers that share its DocumentSectionQuestionId,
                // other than the parent itself; CreateUnlimitedTableScript makes the same
                // selection, so table and view cover the same questions. The view name suffix
                // comes from the parent's Identifier.
                result.Add(CreateViewScript(reportingTableName, 
                    questionIdentifierRecords
                        .Where(x => x.DocumentSectionQuestionId == unlimitedQuestionIdentifier.DocumentSectionQuestionId && x.Id != unlimitedQuestionIdentifier.Id).ToList(),
                        unlimitedQuestionIdentifier.Identifier));
            }
            return result;
        }
        /// <summary>
        /// Creates CDR schema if it does not exist.
        /// </summary>
        public ExecuteSqlQueryRequest CreateSchemaIfNotExist()
        {
            var result = new ExecuteSqlQueryRequest { IsTransactional = true };
            var sqlQuery = new StringBuilder();
            sqlQuery.AppendLine().AppendFormat("IF NOT EXISTS (SELECT * FROM sys.schemas WHERE name = N'{0}')", SchemaName);
            // CREATE SCHEMA has to be the only statement in its batch, so it runs through EXEC as
            // dynamic SQL, which lets it sit under the IF NOT EXISTS check; a second run of the
            // script does nothing.
            sqlQuery.AppendLine().AppendFormat("EXEC('CREATE SCHEMA [{0}]'); ", SchemaName);
            result.SqlQuery = sqlQuery.ToString();
            return result;
        }

        /// <summary>
        ///  Adds script to create non clustered index for a table.
        /// </summary>
        private void AddIndex(string tableName, string fieldName, StringBuilder sb)
        {
            // Index names follow NIX_<table>_<field>, e.g. NIX_Intake_CreatedOn; the existence
            // check matches on the name alone, so a rerun skips an index already there, and the
            // DROP INDEX statements in the table scripts rely on the same naming.
            sb.AppendLine("IF NOT EXISTS (SELECT * FROM sys.indexes ");
            sb.AppendLine().AppendFormat("WHERE name = N'NIX_{0}_{1}')", tableName, fieldName);
            sb.AppendLine("BEGIN");
            sb.AppendLine().AppendFormat("CREATE NONCLUSTERED INDEX [NIX_{0}_{1}] ON [{2}].[{0}]", tableName, fieldName, SchemaName);
            sb.Append("(");
            sb.AppendLine().AppendFormat("[{0}] ASC", fieldName);
            // Fill factor 80 leaves a fifth of each leaf page free; the index is placed on the
            // PRIMARY filegroup.
            sb.AppendLine(")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 80) ON[PRIMARY]");
            sb.AppendLine("END");
        }
        /// <summary>
        /// Returns the column definitions for one question, each starting with a comma because they
        /// follow the fixed columns of the CREATE TABLE. Identifiers with no QuestionCatalogueId,
        /// and types with no case here such as the unlimited-rows grid, give an empty string and so
        /// no column.
        /// </summary>
        private string ResolveQuestionIdentifier(DocumentQuestionIdentifier questionIdentifierRecord)
        {
            var sql = new StringBuilder();
            if (!questionIdentifierRecord.QuestionCatalogueId.HasValue)
            {
                return sql.ToString();
            }
            // Every question column is declared SPARSE NULL, so unanswered questions take no
            // storage and the table's XML column set gathers them all.
            switch (questionIdentifierRecord.QuestionType)
            {
                // Check-list answers get a text value column plus a Name column for the checked
                // text; GetAnswerData and GetAnswerDataName supply the two values.
                case QuestionType.CheckListQuestion:
                    {
                        sql.AppendLine().AppendFormat(",[{0}] NVARCHAR(max) SPARSE NULL", questionIdentifierRecord.Identifier);
                        sql.AppendLine().AppendFormat(",[{0}Name] NVARCHAR(max) SPARSE NULL", questionIdentifierRecord.Identifier);
                        break;
                    }
                case QuestionType.DateQuestion:
                    {
                        sql.AppendLine().AppendFormat(",[{0}] DATE SPARSE NULL", questionIdentifierRecord.Identifier);
                        break;
                    }
                case QuestionType.DecimalQuestion:
                    {
                        sql.AppendLine().AppendFormat(",[{0}] DECIMAL(18,2) SPARSE NULL", questionIdentifierRecord.Identifier);
                        break;
                    }
                // Single-choice types store the chosen id as UNIQUEIDENTIFIER plus its display
                // text, up to 128 characters, in a Name column.
                case QuestionType.MultipleChoiceQuestion:
                case QuestionType.LookupQuestion:
                case QuestionType.PickListQuestion:
                    {
                        sql.AppendLine().AppendFormat(",[{0}] UNIQUEIDENTIFIER SPARSE NULL", questionIdentifierRecord.Identifier);
                        sql.AppendLine().AppendFormat(",[{0}Name] NVARCHAR(128) SPARSE NULL", questionIdentifierRecord.Identifier);
                        break;
                    }
                case QuestionType.NumericQuestion:
                    {
                        sql.AppendLine().AppendFormat(",[{0}] INT SPARSE NULL", questionIdentifierRecord.Identifier);
                        break;
                    }
                case QuestionType.ParagraphQuestion:
                    {
                        sql.AppendLine().AppendFormat(",[{0}] NVARCHAR(max) SPARSE NULL", questionIdentifierRecord.Identifier);
                        break;
                    }
                case QuestionType.SingleLineQuestion:
                    {
                        sql.AppendLine().AppendFormat(",[{0}] NVARCHAR(4000) SPARSE NULL", questionIdentifierRecord.Identifier);
                        break;
                    }
                case QuestionType.TrueFalseQuestion:
                    {
                        sql.AppendLine().AppendFormat(",[{0}] BIT SPARSE NULL", questionIdentifierRecord.Identifier);
                        break;
                    }
                // GetAnswerData reads Time answers from DateAndTimeAnswer, so they keep a full
                // DATETIME.
                case QuestionType.Time:
                    {
                        sql.AppendLine().AppendFormat(",[{0}] DATETIME SPARSE NULL", questionIdentifierRecord.Identifier);
                        break;
                    }
            }
            return sql.ToString();
        }

        /// <summary>
        /// Gets the script to create main table
        /// </summary>
        private ExecuteSqlQueryRequest CreateMainTableScript(string reportingTableName, List<DocumentQuestionIdentifier> questionIdentifierRecords)
        {
            ExecuteSqlQueryRequest result = new ExecuteSqlQueryRequest();
            result.IsTransactional = true;
            StringBuilder sqlQuery = new StringBuilder();
            // The CREATE TABLE, its foreign keys and its seven fixed indexes all sit inside one IF
            // NOT EXISTS block, so when the table already exists none of it runs and no columns
            // are added to it here.
            sqlQuery.Append("IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES");
            sqlQuery.AppendLine().AppendFormat("WHERE TABLE_NAME = N'{0}' AND TABLE_SCHEMA= N'{1}')", reportingTableName, SchemaName);
            sqlQuery.AppendLine("BEGIN");
            // Fixed columns hold the assessment key and its audit and ownership fields;
            // LoadMainFormsReportingTable supplies a parameter for each of them under the same
            // names.
            sqlQuery.AppendFormat("CREATE TABLE [{1}].[{0}](", reportingTableName, SchemaName);
            sqlQuery.AppendLine("[AssessmentId][uniqueidentifier] NOT NULL,");
            sqlQuery.AppendLine("[LastUpdated][datetime] NOT NULL,");
            sqlQuery.AppendLine("[CreatedBy][uniqueidentifier] NOT NULL,");
            sqlQuery.AppendLine("[CreatedOn][datetime] NOT NULL,");
            sqlQuery.AppendLine("[ModifiedBy][uniqueidentifier] NOT NULL,");
            sqlQuery.AppendLine("[ModifiedOn][datetime] NOT NULL,");
            sqlQuery.AppendLine("[OwnerId][uniqueidentifier] NOT NULL,");
            sqlQuery.AppendLine("[OwningBusinessUnitId][uniqueidentifier] NOT NULL ");
            foreach (var identifier in questionIdentifierRecords)
            {
                sqlQuery.AppendLine(ResolveQuestionIdentifier(identifier));
            }
            // The XML column set presents all the sparse question columns as a single XML value
            // alongside them.
            sqlQuery.AppendLine(",SpecialPurposeColumns XML COLUMN_SET FOR ALL_SPARSE_COLUMNS");
            // AssessmentId is the key, so each assessment has at most one main row and MergeRow
            // matches on it alone.
            sqlQuery.AppendLine(",PRIMARY KEY ([AssessmentId])");
            sqlQuery.AppendLine(")");
            // Owner and business unit keys are added WITH NOCHECK and then enabled with CHECK
            // CONSTRAINT, so later inserts and updates are checked against dbo.Team and
            // dbo.BusinessUnit.
            sqlQuery.AppendLine().AppendFormat("ALTER TABLE [{0}].[{1}]  WITH NOCHECK ADD  CONSTRAINT [FK_Team_{1}_OwnerId] FOREIGN KEY([OwnerId])", SchemaName, reportingTableName);
            sqlQuery.AppendLine("REFERENCES[dbo].[Team]([TeamId])");
            sqlQuery.AppendLine().AppendFormat("ALTER TABLE [{0}].[{1}] CHECK CONSTRAINT[FK_Team_{1}_OwnerId]", SchemaName, reportingTableName);
            sqlQuery.AppendLine().AppendFormat("ALTER TABLE  [{0}].[{1}]  WITH NOCHECK ADD  CONSTRAINT [FK_Businessunit_{1}_OwningBusinessUnitId] FOREIGN KEY([OwningBusinessUnitId])", SchemaName, reportingTableName);
            sqlQuery.AppendLine("REFERENCES[dbo].[BusinessUnit]([BusinessUnitId])");
            sqlQuery.AppendLine().AppendFormat("ALTER TABLE [{0}].[{1}] CHECK CONSTRAINT[FK_Businessunit_{1}_OwningBusinessUnitId]", SchemaName, reportingTableName);
            // Creator and modifier keys reference dbo.SystemUser.
            sqlQuery.AppendLine().AppendFormat("ALTER TABLE [{1}].[{0}]  WITH CHECK ADD  CONSTRAINT [FK_SystemUser_{0}_CreatedBy] FOREIGN KEY([CreatedBy])", reportingTableName, SchemaName);
            sqlQuery.AppendLine("REFERENCES[dbo].[SystemUser]([SystemUserId])");
            sqlQuery.AppendLine().AppendFormat("ALTER TABLE [{1}].[{0}] CHECK CONSTRAINT[FK_SystemUser_{0}_CreatedBy]", reportingTableName, SchemaName);
            sqlQuery.AppendLine().AppendFormat("ALTER TABLE [{1}].[{0}]  WITH CHECK ADD CONSTRAINT[FK_SystemUser_{0}_ModifiedBy] FOREIGN KEY([ModifiedBy])", reportingTableName, SchemaName);
            sqlQuery.AppendLine("REFERENCES [dbo].[SystemUser]([SystemUserId])");
            sqlQuery.AppendLine().AppendFormat("ALTER TABLE [{1}].[{0}] CHECK CONSTRAINT[FK_SystemUser_{0}_ModifiedBy]", reportingTableName, SchemaName);
            // These seven fixed indexes are created only together with the table.
            AddIndex(reportingTableName, "LastUpdated", sqlQuery);
            AddIndex(reportingTableName, "CreatedOn", sqlQuery);
            AddIndex(reportingTableName, "CreatedBy", sqlQuery);
            AddIndex(reportingTableName, "ModifiedOn", sqlQuery);
            AddIndex(reportingTableName, "ModifiedBy", sqlQuery);
            AddIndex(reportingTableName, "OwnerId", sqlQuery);
            AddIndex(reportingTableName, "OwningBusinessUnitId", sqlQuery);
            sqlQuery.AppendLine("END");
            // Question indexes are built outside the IF NOT EXISTS block, so they are added or
            // dropped on every run and follow later changes to IsReportingColumnSearchable. The
            // counter starts at 7 for the fixed indexes and the loop stops once it reaches 10, so
            // five searchable questions give indexes for only the first three, and questions after
            // the third are neither indexed nor dropped.
            int i = 7;
            // Text columns and grid parents never get an index; NVARCHAR(max) columns cannot be
            // index keys.
            foreach (var identifier in questionIdentifierRecords.Where(x => x.QuestionType != QuestionType.CheckListQuestion && x.QuestionType != QuestionType.ParagraphQuestion && x.QuestionType != QuestionType.SingleLineQuestion && x.QuestionType != QuestionType.SecondaryGridQuestion_UnlimitedRows).ToList())
            {
                if (identifier.IsReportingColumnSearchable.GetValueOrDefault())
                {
                    AddIndex(reportingTableName, identifier.Identifier, sqlQuery);
                    i++;
                    if (i >= 10)
                    {
                        break;
                    }
                }
                else
                {
                    // Non-searchable questions have any earlier index with the same name removed.
                    sqlQuery.AppendLine().AppendFormat("DROP INDEX IF EXISTS [NIX_{0}_{1}] ON [{2}].[{0}]", reportingTableName, identifier.Identifier, SchemaName);
                }
            }
            result.SqlQuery = sqlQuery.ToString();
            return result;
        }

        /// <summary>
        /// Builds CREATE OR ALTER VIEW with an explicit column list, so each question appears under
        /// its ReportingColumnAlias when set and its Name otherwise. Without unlimitedIdentifier it
        /// covers the main table and its audit columns; with it, the grid table named by the
        /// reporting table plus that suffix, exposing AssessmentId and RowId instead. A rerun
        /// replaces the view with the current question list.
        /// </summary>
        private ExecuteSqlQueryRequest CreateViewScript(string reportingTableName, 
            List<DocumentQuestionIdentifier> questionIdentifierRecords, 
            string unlimitedIdentifier = null)
        {
            ExecuteSqlQueryRequest result = new ExecuteSqlQueryRequest();
            result.IsTransactional = true;
            StringBuilder sqlQuery = new StringBuilder();

            StringBuilder columns = new StringBuilder();
            StringBuilder columnsRaw = new StringBuilder();
            foreach (var identifier in questionIdentifierRecords)
            {
                columns.AppendFormat(",[{0}]",
                    string.IsNullOrEmpty(identifier.ReportingColumnAlias) ? identifier.Name : identifier.ReportingColumnAlias);
                // Source columns are read by the question's Name under the table's name, e.g.
                // [IntakeMeds].[Dose]; columns and columnsRaw grow in the same order, so each view
                // column pairs with its source column.
                columnsRaw.AppendFormat(",[{0}{1}].[{2}]", reportingTableName, unlimitedIdentifier ?? string.Empty, identifier.Name);
                // Choice types add their Name companion to both lists, keeping the two lists the
                // same length.
                if (identifier.QuestionType == QuestionType.CheckListQuestion ||
                    identifier.QuestionType == QuestionType.LookupQuestion ||
                    identifier.QuestionType == QuestionType.PickListQuestion||
                    identifier.QuestionType == QuestionType.MultipleChoiceQuestion)
                {
                    columns.AppendFormat(",[{0}Name]",
                        string.IsNullOrEmpty(identifier.ReportingColumnAlias) ? identifier.Name : identifier.ReportingColumnAlias);
                    columnsRaw.AppendFormat(",[{0}{1}].[{2}Name]", reportingTableName, unlimitedIdentifier ?? string.Empty, identifier.Name);
                }
            }
            // identifier2 is both the table the view selects from and the view name after vw_,
            // e.g. Intake plus Meds gives [CDR].[vw_IntakeMeds] over [CDR].[IntakeMeds].
            string identifier2 = reportingTableName + (unlimitedIdentifier ?? string.Empty);
            sqlQuery.AppendLine().AppendFormat(" CREATE OR ALTER VIEW [{0}].[vw_{1}]", SchemaName, identifier2);
            sqlQuery.AppendLine().Append(" ( [AssessmentId], ");
            if (!string.IsNullOrEmpty(unlimitedIdentifier))
            {
                sqlQuery.AppendLine("[RowId]");
            } else
            {
                sqlQuery.AppendLine("[LastUpdated],");
                sqlQuery.AppendLine("[CreatedBy],");
                sqlQuery.AppendLine("[CreatedOn],");
                sqlQuery.AppendLine("[ModifiedBy],");
                sqlQuery.AppendLine("[ModifiedOn],");
                sqlQuery.AppendLine("[OwnerId],");
                sqlQuery.AppendLine("[OwningBusinessUnitId] ");
            }
            // Each built column entry begins with a comma, so the lists are appended only when
            // there are questions; with none, the view holds just the fixed columns.
            if (questionIdentifierRecords.Count > 0)
            {
                sqlQuery.AppendLine().Append(columns);
            }
            sqlQuery.Append(")");
            sqlQuery.AppendLine().Append(" as SELECT");
            sqlQuery.AppendLine().AppendFormat(" [{0}].[AssessmentId], ", identifier2);
            if (!string.IsNullOrEmpty(unlimitedIdentifier))
            {
                sqlQuery.AppendLine().AppendFormat("[{0}].[RowId]", identifier2);
            } else
            {
                sqlQuery.AppendLine().AppendFormat("[{0}].[LastUpdated],", identifier2);
                sqlQuery.AppendLine().AppendFormat("[{0}].[CreatedBy],", identifier2);
                sqlQuery.AppendLine().AppendFormat("[{0}].[CreatedOn],", identifier2);
                sqlQuery.AppendLine().AppendFormat("[{0}].[ModifiedBy],", identifier2);
                sqlQuery.AppendLine().AppendFormat("[{0}].[ModifiedOn],", identifier2);
                sqlQuery.AppendLine().AppendFormat("[{0}].[OwnerId],", identifier2);
                sqlQuery.AppendLine().AppendFormat("[{0}].[OwningBusinessUnitId] ", identifier2);
            }
            if (questionIdentifierRecords.Count > 0)
            {
                sqlQuery.AppendLine().Append(columnsRaw);
            }
            sqlQuery.AppendLine().AppendFormat(" FROM [{0}].[{1}] ", SchemaName, identifier2);
            result.SqlQuery = sqlQuery.ToString();
            return result;
        }

        /// <summary>
        /// Creates the table for one grid: AssessmentId, a nullable RowId and the columns of the
        /// grid's child questions, with a unique constraint so each (AssessmentId, RowId) pair
        /// occurs at most once.
        /// </summary>
        private ExecuteSqlQueryRequest CreateUnlimitedTableScript(
            string reportingTableName,
            DocumentQuestionIdentifier unlimitedQuestionIdentifier,
            List<DocumentQuestionIdentifier> questionIdentifierRecords)
        {
            ExecuteSqlQueryRequest result = new ExecuteSqlQueryRequest();
            result.IsTransactional = true;
            string reportingTableNameUnlimited = string.Format("{0}{1}", reportingTableName, unlimitedQuestionIdentifier.Name);
            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.AppendLine("IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES");
            sqlQuery.AppendLine().AppendFormat("WHERE TABLE_NAME = N'{0}' AND TABLE_SCHEMA= N'{1}')", reportingTableNameUnlimited, SchemaName);
            sqlQuery.AppendLine().AppendLine("BEGIN");
            sqlQuery.AppendLine().AppendLine().AppendFormat(" CREATE TABLE [{0}].[{1}](", SchemaName, reportingTableNameUnlimited);
            sqlQuery.AppendLine("[AssessmentId][uniqueidentifier] NOT NULL, ");
            // Because RowId is nullable, the unique constraint allows just one null RowId per
            // assessment.
            sqlQuery.AppendLine("[RowId][int] NULL ");
            // Children are picked from the full filtered list, identifiers with a RowId included,
            // by sharing the parent's DocumentSectionQuestionId.
            var identifiers = questionIdentifierRecords.Where(x => x.DocumentSectionQuestionId == unlimitedQuestionIdentifier.DocumentSectionQuestionId && x.Id != unlimitedQuestionIdentifier.Id).ToList();
            foreach (var questionIdentifierRecord in identifiers)
            {
                sqlQuery.AppendLine().Append(ResolveQuestionIdentifier(questionIdentifierRecord));
            }
            sqlQuery.AppendLine(",SpecialPurposeColumns XML COLUMN_SET FOR ALL_SPARSE_COLUMNS,");
            // MergeRow matches grid rows on AssessmentId and RowId, the same pair this constraint
            // covers.
            sqlQuery.AppendLine().AppendFormat(" CONSTRAINT [UC_{0}] UNIQUE NONCLUSTERED ", reportingTableNameUnlimited);
            sqlQuery.AppendLine("(");
            sqlQuery.AppendLine("[AssessmentId] ASC,");
            sqlQuery.AppendLine("[RowId] ASC");
            sqlQuery.AppendLine(")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 80) ON [PRIMARY]");
            sqlQuery.AppendLine(") ON[PRIMARY] TEXTIMAGE_ON[PRIMARY]");
            sqlQuery.AppendLine().AppendLine("END");
            // The grid table has no fixed indexes, so the counter starts at 0 and up to ten
            // child-question indexes are added before the loop stops.
            int i = 0;
            foreach (var identifier in identifiers.Where(x => x.QuestionType != QuestionType.CheckListQuestion && x.QuestionType != QuestionType.ParagraphQuestion && x.QuestionType != QuestionType.SingleLineQuestion && x.QuestionType != QuestionType.SecondaryGridQuestion_UnlimitedRows).ToList())
            {
                if (identifier.IsReportingColumnSearchable.GetValueOrDefault())
                {
                    // Index names use the same table name as the CREATE TABLE above, so the
                    // existence check and the drops below find them.
                    AddIndex(reportingTableName + unlimitedQuestionIdentifier.Name, identifier.Identifier, sqlQuery);
                    i++;
                    if (i >= 10)
                    {
                        break;
                    }
                } else
                {
                    sqlQuery.AppendLine().AppendFormat("DROP INDEX IF EXISTS [NIX_{0}_{1}] ON [{2}].[{0}]", reportingTableName + unlimitedQuestionIdentifier.Name, identifier.Identifier, SchemaName);

                }
            }
            result.SqlQuery = sqlQuery.ToString();
            return result;
        }

        /// <summary>
        /// Selects the document's assessments whose reporting row needs loading: no row yet (the
        /// LEFT JOIN leaves lastupdated null), modified after the row's LastUpdated, or with a
        /// changed owner or business unit. LoadMainFormsReportingTable writes ModifiedOn into
        /// LastUpdated, so a freshly loaded assessment drops out of this result until it changes
        /// again.
        /// </summary>
        public ExecuteSqlQueryRequest RetrieveAssessments(Guid documentId, string entityName, string reportingTableName)
        {
            ExecuteSqlQueryRequest result = new ExecuteSqlQueryRequest();
            result.IsTransactional = true;
            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.AppendLine().AppendFormat(" SELECT * FROM [{0}].[{1}] assessment ", DboSchemaName, entityName);
            sqlQuery.AppendLine().AppendFormat(" LEFT JOIN [{0}].[{1}] r ", SchemaName, reportingTableName);
            // The join column is the entity name followed by id, e.g. entity name intake joins
            // assessment.intakeid to r.assessmentid.
            sqlQuery.AppendLine().AppendFormat(" ON assessment.{0}id = r.assessmentid ", entityName);
            sqlQuery.AppendLine().Append(" WHERE assessment.DocumentId = @DocumentId ");
            result.AddParameter("DocumentId", documentId);
            // Assessments with no ModifiedOn are left out.
            sqlQuery.AppendLine().Append(" AND  assessment.modifiedon is not null ");
            sqlQuery.AppendLine().Append(" AND ( r.lastupdated is null or assessment.modifiedon > r.lastupdated ");
            sqlQuery.AppendLine().Append("  or assessment.ownerid <> r.ownerid or assessment.owningbusinessunitid <> r.owningbusinessunitid )");
            result.SqlQuery = sqlQuery.ToString();
            return result;
        }
        /// <summary>
        /// Turns one assessment into parameters named after its columns and a MERGE that inserts or
        /// updates its main row. Only columns that have a parameter are written, so on update a
        /// question with no answer in the list keeps its stored value, and on insert it stays NULL.
        /// </summary>
        public ExecuteSqlQueryRequest LoadMainFormsReportingTable(FormsReportingTableLoadingRequest formsRequest)
        {
            ExecuteSqlQueryRequest result = new ExecuteSqlQueryRequest();
            result.IsTransactional = true;
            StringBuilder sqlQuery = new StringBuilder();
            // Only top-level answers are taken: not grid parents, only reporting types, and a
            // GridRowId that is null or 0; grid rows go through
            // LoadMainFormsUnlimitedReportingTable.
            foreach (var answer in formsRequest.AssessmentData.Answers
                .Where(x => x.QuestionType != QuestionType.SecondaryGridQuestion_UnlimitedRows && ReportingQuestionTypes.Contains(x.QuestionType) && x.GridRowId.GetValueOrDefault(0) == 0))
            {
                var questionIdentifierRecord = formsRequest.QuestionIdentifierList.FirstOrDefault(x => x.Id == answer.DocumentQuestionIdentifierId);
                // Identifiers with a RowId belong to grid rows and have no main-table column, so
                // they are skipped.
                if (!questionIdentifierRecord.RowId.HasValue)
                {
                    // Hyphens become underscores for the parameter name, and GetParamValues turns
                    // them back into hyphens for the column name, e.g. column q-12 is fed by
                    // parameter @q_12.
                    string identifier = questionIdentifierRecord.Identifier.Replace('-','_');
                    result.AddParameter(identifier, GetAnswerData(answer));
                    if (answer.QuestionType == QuestionType.CheckListQuestion ||
                    answer.QuestionType == QuestionType.LookupQuestion ||
                    answer.QuestionType == QuestionType.PickListQuestion ||
                    answer.QuestionType == QuestionType.MultipleChoiceQuestion)
                    {
                        result.AddParameter(string.Format("{0}Name", identifier), GetAnswerDataName(answer));
                    }
                }
            }
            result.AddParameter("AssessmentId", formsRequest.Assessment.Id);
            // LastUpdated takes the assessment's ModifiedOn, the value RetrieveAssessments
            // compares against.
            result.AddParameter("LastUpdated", formsRequest.Assessment.ModifiedOn);
            result.AddParameter("CreatedOn", formsRequest.Assessment.CreatedOn);
            result.AddParameter("CreatedBy", formsRequest.Assessment.CreatedBy);
            result.AddParameter("ModifiedOn", formsRequest.Assessment.ModifiedOn);
            result.AddParameter("ModifiedBy", formsRequest.Assessment.ModifiedBy);
            result.AddParameter("OwnerId", formsRequest.Assessment.Owner);
            result.AddParameter("OwningBusinessUnitId", formsRequest.Assessment.OwningBusinessUnit);
            // MergeRow reads the parameters added so far, so every AddParameter call must come
            // before this line.
            sqlQuery.Append(MergeRow(result.Parameters, formsRequest.ReportingTableName));
            result.SqlQuery = sqlQuery.ToString();
            return result;
        }

        /// <summary>
        /// Writes one grid row: each answer in UnlimitedAnswers becomes a column parameter and the
        /// whole row is merged into the grid table, keyed by AssessmentId and RowId.
        /// </summary>
        public ExecuteSqlQueryRequest LoadMainFormsUnlimitedReportingTable(UnlimitedFormsReportingTableLoadingRequest formsRequest)
        {
            ExecuteSqlQueryRequest result = new ExecuteSqlQueryRequest();
            result.IsTransactional = true;

            StringBuilder sqlQuery = new StringBuilder();
            result.AddParameter("AssessmentId", formsRequest.AssessmentId);
            // The Key of UnlimitedAnswers identifies the grid row and, with AssessmentId, forms
            // the merge key.
            result.AddParameter("RowId", formsRequest.UnlimitedAnswers.Key);
            foreach (var answer in formsRequest.UnlimitedAnswers)
            {
                var questionIdentifierRecord = formsRequest.QuestionIdentifierList.FirstOrDefault(x => x.Id == answer.DocumentQuestionIdentifierId);
                string identifier = questionIdentifierRecord.Identifier.Replace('-', '_');
                result.AddParameter(identifier, GetAnswerData(answer));
                if (answer.QuestionType == QuestionType.CheckListQuestion ||
                    answer.QuestionType == QuestionType.LookupQuestion ||
                    answer.QuestionType == QuestionType.PickListQuestion ||
                    answer.QuestionType == QuestionType.MultipleChoiceQuestion)
                {
                    result.AddParameter(string.Format("{0}Name", identifier), GetAnswerDataName(answer));
                }
            }
            // The table suffix is QuestionName with underscores turned into hyphens, appended to
            // ReportingTableName to name the grid table.
            sqlQuery.Append(MergeRow(result.Parameters, formsRequest.ReportingTableName, formsRequest.QuestionName.Replace('_','-')));
            result.SqlQuery = sqlQuery.ToString();
            return result;
        }

        private StringBuilder MergeRow(Dictionary<string, object> parameters,
        string reportingTableName, string unlimitedIdentifier = null)
        {
            StringBuilder sqlQuery = new StringBuilder();
            var paramValues = GetParamValues(parameters);
            sqlQuery.AppendFormat("MERGE [{0}].[{1}] as f1 USING ( SELECT  {2} ) as f2 ({3}) ", SchemaName,
                reportingTableName + (unlimitedIdentifier ?? string.Empty), paramValues.Value, paramValues.Key);
            // Grid tables hold several rows per assessment, so RowId joins the match condition.
            if (string.IsNullOrEmpty(unlimitedIdentifier))
            {
                sqlQuery.Append(" ON ( [f1].[AssessmentId] = [f2].[AssessmentId]) ");
            }
            else
            {
                sqlQuery.Append(" ON ( [f1].[AssessmentId] = [f2].[AssessmentId] AND [f1].[RowId] = [f2].[RowId]) ");
            }
            sqlQuery.AppendLine().Append(" WHEN MATCHED THEN  ");
            sqlQuery.AppendLine().Append(GetUpdateRowQuery(parameters));
            sqlQuery.AppendLine().Append(" WHEN NOT MATCHED THEN  ");
            sqlQuery.AppendLine().Append(GetCreateRowQuery(paramValues));
            return sqlQuery;
        }

        /// <summary>
        /// Gets the column and value 
        /// </summary>
        private KeyValuePair<StringBuilder, StringBuilder> GetParamValues(Dictionary<string, object> parameters)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            int count = 0;
            foreach (var value in parameters)
            {
                if (count > 0)
                {
                    columns.Append(", ");
                    values.Append(", ");
                }
                values.AppendFormat("@{0}", value.Key);
                columns.AppendFormat("[{0}]", value.Key.Replace('_','-'));
                ++count;
            }
            return new KeyValuePair<StringBuilder, StringBuilder>(columns, values);
        }

        private StringBuilder GetCreateRowQuery(KeyValuePair<StringBuilder, StringBuilder> parameters)
        {
            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.AppendLine().AppendFormat(" INSERT ( {0} ) ", parameters.Key);
            sqlQuery.AppendLine().AppendFormat(" VALUES ( {0} ); ", parameters.Value);
            return sqlQuery;
        }

        /// <summary>
        /// Sets every parameter column, key columns included, walking the dictionary in the same
        /// order as GetParamValues.
        /// </summary>
        private StringBuilder GetUpdateRowQuery(Dictionary<string, object> parameters)
        {
            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.AppendLine().Append("UPDATE set ");
            int count = 0;
            foreach (var value in parameters)
            {
                if (count > 0)
                {
                    sqlQuery.Append(", ");
                }
                sqlQuery.AppendFormat(" [{0}] = @{1} ", value.Key.Replace('_', '-'), value.Key);
                ++count;
            }
            return sqlQuery;
        }

        /// <summary>
        /// Returns the answer field that fits the question type; any other type, the unlimited-rows
        /// grid among them, throws, so callers filter answers first.
        /// </summary>
        private object GetAnswerData(DocumentAnswer answer)
        {
            switch (answer.QuestionType)
            {
                case QuestionType.DateQuestion:
                    {
                        // Date answers that carry a time use the full date and time; otherwise the
                        // date alone is returned.
                        if (answer.IsDateTimeAnswer)
                        {
                            return answer.DateAndTimeAnswer;
                        } else
                        {
                            return answer.DateAnswer;
                        }
                    }
                case QuestionType.Time:
                    {
                        return answer.DateAndTimeAnswer;
                    }
                case QuestionType.NumericQuestion:
                    {
                        return answer.NumericAnswer;
                    }
                case QuestionType.DecimalQuestion:
                    {
                        return answer.DecimalAnswer;
                    }
                case QuestionType.PickListQuestion:
                    {
                        // A picklist answer falls back to its integer value when no value id is
                        // set.
                        if (answer.PicklistValueId.HasValue)
                        {
                            return answer.PicklistValueId;
                        } else
                        {
                            return answer.SelectedPicklistIntValue;
                        }
                    }
                case QuestionType.SingleLineQuestion:
                    {
                        return answer.ShortAnswer;
                    }
                case QuestionType.ParagraphQuestion:
                    {
                        return answer.ParagraphAnswer;
                    }
                case QuestionType.TrueFalseQuestion:
                    {
                        return answer.TrueFalseAnswer;
                    }
                case QuestionType.CheckListQuestion:
                    {
                        return answer.GetCheckListAnswerIds();
                    }
                case QuestionType.LookupQuestion:
                    {
                        return answer.LookupObjectId;
                    }
                case QuestionType.MultipleChoiceQuestion:
                    {
                        return answer.MultichoiceAnswerId;
                    }
                default: throw new LorvoVia.Foundation.Exceptions.TorroVoException("Type is not supported.");
            }
        }

        /// <summary>
        /// Only the four choice types have display text; the load methods call this only for them,
        /// and any other type throws.
        /// </summary>
        private string GetAnswerDataName(DocumentAnswer answer)
        {
            switch (answer.QuestionType)
            {
                case QuestionType.CheckListQuestion:
                    {
                        return answer.GetCheckListAnswersCheckedText();
                    }
                case QuestionType.LookupQuestion:
                    {
                        return answer.LookupObjectTitle;
                    }
                case QuestionType.PickListQuestion:
                    {
                        return answer.PicklistValueIdName;
                    }
                case QuestionType.MultipleChoiceQuestion:
                    {
                        return answer.MultichoiceAnswerIdName;
                    }
            }
            throw new LorvoVia.Foundation.Exceptions.TorroVoException("Type is not supported.");
        }
    }
}
