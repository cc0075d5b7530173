using TorroVo.Sdk.Interface;
using TorroVo.Sdk.ServiceRequest;
using System;
using System.Collections.Generic;
using System.Text;

namespace TorroVo.Sdk.SqlProvider
{
    /// <summary>
    /// Generates SQL scripts for audit partition management
    /// </summary>
    public class AuditPartitionSqlScript : IAuditPartitionSqlScript
    {

        /// <summary>
        /// Builds a SQL query request block that creates the Audit and AuditChangeSet tables for a year and adds an entry to the AuditPartition table
        /// </summary>
        /// <param name="year">The year of the data eg 2022</param>
        /// <param name="systemUserId">The SystemUserId who triggered the database action</param>
        /// <returns>Returns an <see cref="ExecuteSqlQueryRequest"/> to processed by a <see cref="Database.ISqlDataProvider"/></returns>
        public ExecuteSqlQueryRequest BuildCreateTableQuery(int year, Guid systemUserId)
        {
            // The three blocks are appended in dependency order. Audit_{year} must exist before
            // AuditChangeSet_{year}, because the change-set foreign key references it. The
            // partition row is inserted last.
            StringBuilder sb = new StringBuilder();
            // The request is transactional, so a failure in any of the CREATE or INSERT statements
            // leaves no partial partition behind. This holds only if the data provider honours
            // IsTransactional.
            var request = new ExecuteSqlQueryRequest()
            {
                IsTransactional = true
            };
            sb.AppendLine(GetCreateAuditTableSql(year));
            sb.AppendLine(GetCreateAuditChangeSetTableSql(year));
            // This call also adds the userId and year parameters to the request as a side effect.
            // It must run before the query is executed.
            sb.AppendLine(BuildInsertIntoAuditPartitionQuery(year, systemUserId, request));
            request.SqlQuery = sb.ToString();
            return request;
        }

        /// <summary>
        /// Builds a string defining the SQL required to create an audit table for a given year
        /// </summary>
        /// <param name="year">The year</param>
        /// <returns>Returns a string representing the complete SQL definition of the Audit partition table</returns>
        private string GetCreateAuditTableSql(int year)
        {
            var sb = new StringBuilder();
            // The year goes straight into every table and constraint name. Running twice for the
            // same year fails, because the table already exists.
            var tableName = $"Audit_{year}";
            sb.AppendFormat("CREATE TABLE [dbo].[{0}](", tableName);
            sb.AppendLine("[AuditId][uniqueidentifier] NOT NULL,");
            sb.AppendLine("[TableName][nvarchar](128) NOT NULL,");
            sb.AppendLine("[Operation][int] NOT NULL,");
            sb.AppendLine("[RecordId][uniqueidentifier] NOT NULL,");
            sb.AppendLine("[RecordTitle][nvarchar](4000) NULL,");
            sb.AppendLine("[CreatedOn][datetime] NOT NULL,");
            sb.AppendLine("[CreatedBy][uniqueidentifier] NOT NULL,");
            sb.AppendLine("[Comments][nvarchar](4000) NULL,");
            sb.AppendLine("[ErrorManagementReasonId][uniqueidentifier] NULL,");
            sb.AppendLine("[ApplicationId][uniqueidentifier] NULL,");
            // The AppendFormat text has no trailing newline, so the following AppendLine("(") ends
            // the CONSTRAINT line.
            sb.AppendLine().AppendFormat("CONSTRAINT[PK_{0}] PRIMARY KEY CLUSTERED", tableName);
            sb.AppendLine("(");
            sb.AppendLine("[AuditId] ASC");
            sb.AppendLine(")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 80) ON[PRIMARY]");
            sb.AppendLine(") ON[PRIMARY]");
            // Default value
            sb.AppendLine().AppendFormat("ALTER TABLE[dbo].[{0}] ADD CONSTRAINT[DF_{0}_AuditId]  DEFAULT(newsequentialid()) FOR[AuditId]", tableName);
            // ApplicationId - FK
            sb.AppendLine().AppendFormat("ALTER TABLE[dbo].[{0}]  WITH CHECK ADD CONSTRAINT[FK_Application_{0}_ApplicationId] FOREIGN KEY([ApplicationId])", tableName);
            sb.AppendLine("REFERENCES[dbo].[Application]([ApplicationId])");
            sb.AppendLine().AppendFormat("ALTER TABLE[dbo].[{0}] CHECK CONSTRAINT[FK_Application_{0}_ApplicationId]", tableName);
            //ErrorManagementReasonid - FK
            sb.AppendLine().AppendFormat("ALTER TABLE[dbo].[{0}]  WITH CHECK ADD CONSTRAINT[FK_ErrorManagementReason_{0}_ErrorManagementReasonId] FOREIGN KEY([ErrorManagementReasonId])", tableName);
            sb.AppendLine("REFERENCES[dbo].[ErrorManagementReason]([ErrorManagementReasonId])");
            sb.AppendLine().AppendFormat("ALTER TABLE[dbo].[{0}] CHECK CONSTRAINT[FK_ErrorManagementReason_{0}_ErrorManagementReasonId]", tableName);
            //CreatedBy - FK
            sb.AppendLine().AppendFormat("ALTER TABLE[dbo].[{0}]  WITH CHECK ADD CONSTRAINT[FK_SystemUser_{0}_CreatedBy] FOREIGN KEY([CreatedBy])", tableName);
            sb.AppendLine("REFERENCES[dbo].[SystemUser]([SystemUserId])");
            sb.AppendLine().AppendFormat("ALTER TABLE[dbo].[{0}] CHECK CONSTRAINT[FK_SystemUser_{0}_CreatedBy]", tableName);

            //Indexes
            //CreatedBy - FK
            sb.AppendLine().AppendFormat("CREATE NONCLUSTERED INDEX [NIX_{0}_CreatedBy] ON [dbo].[{0}]", tableName);
            sb.AppendLine("(");
            sb.AppendLine("[CreatedBy] ASC");
            sb.AppendLine(")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 80) ON[PRIMARY]");
            //CreatedOn - Index for ordering
            sb.AppendLine().AppendFormat("CREATE NONCLUSTERED INDEX [NIX_{0}_CreatedOn] ON [dbo].[{0}]", tableName);
            sb.AppendLine("(");
            sb.AppendLine("[CreatedOn] DESC");
            sb.AppendLine(")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 80) ON[PRIMARY]");
            //Operation - Index
            sb.AppendLine().AppendFormat("CREATE NONCLUSTERED INDEX [NIX_{0}_Operation] ON [dbo].[{0}]", tableName);
            sb.AppendLine("(");
            sb.AppendLine("[Operation] ASC");
            sb.AppendLine(")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 80) ON[PRIMARY]");
            //RecordId - Index
            sb.AppendLine().AppendFormat("CREATE NONCLUSTERED INDEX [NIX_{0}_RecordId] ON [dbo].[{0}]", tableName);
            sb.AppendLine("(");
            sb.AppendLine("[RecordId] ASC");
            sb.AppendLine(")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 80) ON[PRIMARY]");
            //TableName - Index
            sb.AppendLine().AppendFormat("CREATE NONCLUSTERED INDEX [NIX_{0}_TableName] ON [dbo].[{0}]", tableName);
            sb.AppendLine("(");
            sb.AppendLine("[TableName] ASC");
            sb.AppendLine(")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 80) ON[PRIMARY]");
            return sb.ToString();
        }

        /// <summary>
        /// Builds a string defining the SQL required to create an audit change set partitioned table for a given year
        /// </summary>
        /// <param name="year">The year</param>
        /// <returns>Returns a string representing the complete SQL definition of the AuditChangeSet partition table</returns>
        private string GetCreateAuditChangeSetTableSql(int year)
        {
            var tableName = $"AuditChangeSet_{year}";
            var sb = new StringBuilder();
            // The leading blank line keeps this CREATE TABLE apart from the last index statement
            // of the Audit script when the two strings are joined.
            sb.AppendLine().AppendFormat("CREATE TABLE[dbo].[{0}](", tableName);
            sb.AppendLine("[AuditChangeSetId][uniqueidentifier] NOT NULL,");
            sb.AppendLine("[AuditId][uniqueidentifier] NOT NULL,");
            sb.AppendLine("[FieldName][nvarchar](128) NOT NULL,");
            sb.AppendLine("[NewValue][nvarchar](max) NULL,");
            sb.AppendLine("[PreviousValue][nvarchar](max) NULL,");
            sb.AppendLine("[PreviousBooleanValue][bit] NULL,");
            sb.AppendLine("[NewBooleanValue][bit] NULL,");
            sb.AppendLine("[PreviousDateValue][date] NULL,");
            sb.AppendLine("[NewDateValue][date] NULL,");
            sb.AppendLine("[PreviousDecimalValue][decimal](18, 4) NULL,");
            sb.AppendLine("[NewDecimalValue][decimal](18, 4) NULL,");
            sb.AppendLine("[PreviousIntValue][int] NULL,");
            sb.AppendLine("[NewIntValue][int] NULL,");
            sb.AppendLine("[PreviousGuidValue][uniqueidentifier] NULL,");
            sb.AppendLine("[NewGuidValue][uniqueidentifier] NULL,");
            sb.AppendLine("[PreviousDateTimeValue][datetime] NULL,");
            sb.AppendLine("[NewDateTimeValue][datetime] NULL,");
            sb.AppendLine("[PreviousTimeValue][time](7) NULL,");
            sb.AppendLine("[NewTimeValue][time](7) NULL,");
            sb.AppendLine("[FieldType][int] NOT NULL,");
            sb.AppendLine("[PreviousChecklistValue][nvarchar](max) NULL,");
            sb.AppendLine("[NewChecklistValue][nvarchar](max) NULL,");
            sb.AppendLine().AppendFormat("CONSTRAINT[PK_{0}] PRIMARY KEY CLUSTERED", tableName);
            sb.AppendLine("(");
            sb.AppendLine("[AuditChangeSetId] ASC");
            sb.AppendLine(")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 80) ON[PRIMARY]");
            sb.AppendLine(") ON[PRIMARY] TEXTIMAGE_ON[PRIMARY]");
            // Default value
            sb.AppendLine().AppendFormat("ALTER TABLE[dbo].[{0}] ADD CONSTRAINT[DF_{0}_AuditChangeSetId]  DEFAULT(newsequentialid()) FOR[AuditChangeSetId]", tableName);
            // AuditId - FK
            sb.AppendLine().AppendFormat("ALTER TABLE[dbo].[{0}]  WITH CHECK ADD CONSTRAINT[FK_Audit_{0}_AuditId] FOREIGN KEY([AuditId])", tableName);
            // This references the Audit table for the same year, so the two tables must be created
            // in that order within one script.
            sb.AppendLine().AppendFormat("REFERENCES[dbo].[Audit_{0}]([AuditId])", year);
            sb.AppendLine().AppendFormat("ALTER TABLE[dbo].[{0}] CHECK CONSTRAINT[FK_Audit_{0}_AuditId]", tableName);
            //Indexes
            // AuditId - Index
            sb.AppendLine().AppendFormat("CREATE NONCLUSTERED INDEX [NIX_{0}_AuditId] ON [dbo].[{0}]", tableName);
            sb.AppendLine("(");
            sb.AppendLine("[AuditId] ASC");
            sb.AppendLine(")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 80) ON[PRIMARY]");
            sb.AppendLine().AppendFormat("CREATE NONCLUSTERED INDEX [NIX_{0}_FieldName] ON [dbo].[{0}]", tableName);
            sb.AppendLine("(");
            sb.AppendLine("[FieldName] ASC");
            sb.AppendLine(")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, FILLFACTOR = 80) ON[PRIMARY]");
            return sb.ToString();
        }


        /// <summary>
        /// Builds a SQL query that creates the insert statement to add an entry to the AuditPartition table for a given year
        /// </summary>
        /// <param name="year">The year</param>
        /// <param name="systemUserId">The SystemUserId who triggered the database action</param>
        /// <param name="request">The <see cref="ExecuteSqlQueryRequest"/> to processed by a <see cref="Database.ISqlDataProvider"/></param>
        /// <returns>Returns a string defining the insert into AuditPartition query</returns>
        private string BuildInsertIntoAuditPartitionQuery(int year, Guid systemUserId, ExecuteSqlQueryRequest request)
        {
            var sb = new StringBuilder();
            sb.AppendLine($" INSERT INTO AuditPartition(CreatedBy, CreatedOn, PartitionName) VALUES ( @userId,GETUTCDATE(), @year) ");
            // Dictionary.Add throws if the same key is already present. Calling this twice on one
            // request fails with ArgumentException.
            if (request.Parameters == null)
            {
                request.Parameters = new Dictionary<string, object>();
            }
            request.Parameters.Add("userId", systemUserId);
            // PartitionName receives the year as text, for example "2022".
            request.Parameters.Add("year", year.ToString());
            return sb.ToString();
        }


        /// <summary>
        /// Builds a SQL query request to get all the years in the Audit table
        /// </summary>
        /// <returns>Returns an <see cref="ExecuteSqlQueryRequest"/> to processed by a <see cref="Database.ISqlDataProvider"/></returns>
        public ExecuteSqlQueryRequest BuildSelectAuditYearsQuery()
        {
            return new ExecuteSqlQueryRequest()
            {
                SqlQuery = "Select datepart(YYYY,CreatedOn) [Year] from [audit] with(NoLock) group by datepart(YYYY,CreatedOn)"
            };
        }

        /// <summary>
        /// Gets an <see cref="ExecuteSqlQueryRequest"/> that can be used to clear the audit and audit changeset tables for a given year and month
        /// </summary>
        /// <param name="year">The year of the Audit data to clear eg. 2022</param>
        /// <param name="month">The month of the Audit data to clear eg. 3</param>
        /// <param name="daysToKeep">The number of days prior to the current date</param>
        /// <returns>Returns an <see cref="ExecuteSqlQueryRequest"/> to processed by a <see cref="Database.ISqlDataProvider"/></returns>
        public ExecuteSqlQueryRequest GetClearScript(int year, int month, int daysToKeep)
        {
            var request = new ExecuteSqlQueryRequest()
            {
                IsTransactional = true
            };
            var sb = new StringBuilder();
            // The change-set delete must come before the Audit delete, because it finds its rows
            // by joining to [Audit] through AuditId. Once the parents are gone, nothing matches.
            sb.AppendLine()
                .Append($"Delete aus from AuditChangeSet as aus ");
            // The inner join to the year table deletes only rows that already have a copy in the
            // year partition. Rows not yet loaded are left in place.
            sb.AppendLine().AppendFormat($"join auditchangeset_{year} aus_{year} on aus_{year}.AuditChangeSetId = aus.AuditChangeSetId ");
            sb.AppendLine().Append($"join [audit] as aud on aud.AuditId = aus.AuditId ");
            // The month window is half-open. Example: year 2022 and month 3 give 2022-03-01 up to,
            // but not including, 2022-04-01.
            sb.AppendLine().Append($"where aud.CreatedOn >= @firstOfMonth ");
            sb.AppendLine().Append($"and aud.CreatedOn < @firstOfNextMonth ");
            // daysToKeep is placed straight into the SQL text, not passed as a parameter. With
            // daysToKeep = 30, only rows at least 30 days old by the database UTC clock are
            // removed, even inside the target month. A value of 0 lets rows up to the current
            // moment qualify.
            sb.AppendLine().AppendFormat($"and aud.CreatedOn <= DATEADD(DAY, -{daysToKeep},  GETUTCDATE()) ");


            sb.AppendLine().AppendLine().Append($"Delete aud from [Audit] as aud ");
            sb.AppendLine().AppendFormat($"join audit_{year} aud_{year} on aud_{year}.auditid = aud.auditid ");
            sb.AppendLine().Append($"where aud.CreatedOn >= @firstOfMonth ");
            sb.AppendLine().Append($"and aud.CreatedOn < @firstOfNextMonth ");
            sb.AppendLine().AppendFormat($"and aud.CreatedOn <= DATEADD(DAY, -{daysToKeep},  GETUTCDATE()) ");

            // The recorded value is the first of the cleared month, not the run time and not the
            // end of the month. The @year parameter here is an int, while the partition insert
            // stores the year as a string.
            sb.AppendLine().AppendLine().Append($"Update AuditPartition set LastClearDateTime = @firstOfMonth where PartitionName = @year");
            // This throws ArgumentOutOfRangeException when month is outside 1 to 12.
            var month10 = new DateTime(year, month, 1, 0, 0, 0);
            request.SqlQuery = sb.ToString();
            request.Parameters = new Dictionary<string, object>
            {
                { "firstOfMonth", month10 },
                { "firstOfNextMonth", new DateTime(month10.AddMonths(1).Year, month10.AddMonths(1).Month, 1,0,0,0) },
                { "year", year },
            };
            return request;
        }

        /// <summary>
        /// Gets an <see cref="ExecuteSqlQueryRequest"/> that can be used to load all the audit and audit changeset data from the Audit, AuditChangeSet tables to the partitioned tables for a given year
        /// </summary>
        /// <param name="year">The year of the Audit data to load eg. 2022</param>
        /// <param name="lastSyncDateTime">The <see cref="DateTime"/> value to resume the last process. If it's the first operation passes null as value</param>
        /// <returns>Returns an <see cref="ExecuteSqlQueryRequest"/> to processed by a <see cref="Database.ISqlDataProvider"/></returns>
        public ExecuteSqlQueryRequest GetLoadAuditTables(int year, DateTime? lastSyncDateTime)
        {
            var request = new ExecuteSqlQueryRequest()
            {
                IsTransactional = true
            };
            var sb = new StringBuilder();

            sb.AppendLine().AppendFormat($"insert into Audit_{year} ([AuditId] ,[TableName] ,[Operation] ,[RecordId] ,[RecordTitle] ,[CreatedOn] ,[CreatedBy] ,[Comments] ,[ErrorManagementReasonId] ,[ApplicationId])");
            sb.AppendLine().Append($"select [audit].auditid, [audit].tablename, [audit].operation, [audit].recordid, [audit].recordtitle, [audit].createdon, [audit].createdby, [audit].comments, [audit].errormanagementreasonid, [audit].applicationid from [Audit] as [audit]");
            // The left join with "is null" copies only rows whose AuditId is not in the year table
            // yet. This keeps reruns from hitting the Audit_{year} primary key.
            sb.AppendLine().AppendFormat($"left join Audit_{year} as aud_{year} on [audit].auditid = aud_{year}.auditid");
            sb.AppendLine().AppendFormat($"where aud_{year}.auditid is null and [audit].CreatedOn < @nextYear");
            // With lastSyncDateTime the lower bound is inclusive, so a row whose CreatedOn equals
            // lastSyncDateTime is still copied, and the left join skips rows already copied. On a
            // first run the bound is strictly greater, so a row stamped exactly at midnight on
            // 1 January is skipped. Example: with year 2022
            // and no lastSyncDateTime, rows after 2022-01-01 00:00 and before 2023-01-01 00:00 are
            // copied.
            if (lastSyncDateTime.HasValue)
            {
                sb.AppendLine().Append($"and [audit].CreatedOn >= @lastSyncDateTime");
            }
            else
            {
                sb.AppendLine().Append($"and [audit].CreatedOn > @currentYear");
            }

            // This must run after the Audit insert. It copies only change sets whose parent is
            // already in Audit_{year}, which keeps the year table's AuditId foreign key satisfied.
            // The left join skips rows already copied, so reruns add nothing twice.
            sb.AppendLine().AppendLine().AppendFormat($" Insert into AuditChangeSet_{year} ([AuditChangeSetId], [AuditId] ,[FieldName] ,[NewValue] ,[PreviousValue] ,[PreviousBooleanValue] ,[NewBooleanValue] ,[PreviousDateValue] ,[NewDateValue] ,[PreviousDecimalValue] ,[NewDecimalValue] ,[PreviousIntValue] ,[NewIntValue] ,[PreviousGuidValue] ,[NewGuidValue] ,[PreviousDateTimeValue] ,[NewDateTimeValue] ,[PreviousTimeValue] ,[NewTimeValue] ,[FieldType] ,[PreviousChecklistValue] ,[NewChecklistValue])");
            sb.AppendLine().Append($"select acset.[AuditChangeSetId], acset.[AuditId] ,acset.[FieldName] ,acset.[NewValue] ,acset.[PreviousValue] ,acset.[PreviousBooleanValue] ,acset.[NewBooleanValue] ,acset.[PreviousDateValue] ,acset.[NewDateValue] ,acset.[PreviousDecimalValue] ,acset.[NewDecimalValue] ,acset.[PreviousIntValue] ,acset.[NewIntValue] ,acset.[PreviousGuidValue] ,acset.[NewGuidValue] ,acset.[PreviousDateTimeValue] ,acset.[NewDateTimeValue] ,acset.[PreviousTimeValue] ,acset.[NewTimeValue] ,acset.[FieldType] ,acset.[PreviousChecklistValue] ,acset.[NewChecklistValue]  from [AuditChangeSet] as acset");
            sb.AppendLine().AppendFormat($"inner join Audit_{year} as aud_{year} on acset.auditid = aud_{year}.auditid");
            sb.AppendLine().AppendFormat($"left join AuditChangeSet_{year} as acset_{year} on acset.auditchangesetid = acset_{year}.auditchangesetid");
            sb.AppendLine().AppendFormat($"where acset_{year}.auditchangesetid is null");

            // The branch compares the year against the application clock, not the database clock.
            // For the current year LastSyncDateTime is set to the newest copied CreatedOn, so the
            // next run resumes from the last copied row rather than from the run time. For past
            // years the run time is recorded.
            if (DateTime.UtcNow.Year == year) //We are in the current year, thus we should set the LastSync to max(createdOn) instead of getutcdate() to continue from the last audit
            {
                // If Audit_{year} is still empty, MAX returns NULL and LastSyncDateTime is set to
                // NULL.
                sb.AppendLine().AppendLine().AppendFormat($"Update AuditPartition set LastSyncDateTime = (Select max(CreatedOn) from Audit_{year}) where PartitionName = @year");
            }
            else
            {
                sb.AppendLine().AppendLine().Append($"Update AuditPartition set LastSyncDateTime = GETUTCDATE() where PartitionName = @year");
            }


            request.SqlQuery = sb.ToString();
            // lastSyncDateTime is always added, even when null, although the query text refers to
            // it only when it has a value.
            request.Parameters = new Dictionary<string, object>
            {
                { "nextYear", new DateTime(year + 1, 1, 1,0,0,0) },
                { "lastSyncDateTime", lastSyncDateTime },
                { "currentYear", new DateTime(year, 1, 1,0,0,0) },
                { "year", year },
            };
            return request;
        }

    }
}
