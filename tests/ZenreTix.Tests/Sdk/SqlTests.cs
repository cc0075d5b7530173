/*
 * Checks the SDK's SQL script builders: FormsReportingSqlScript for per-document reporting tables,
 * AuditPartitionSqlScript for yearly audit tables, and DataImportTable for raw and staging import
 * tables, together with the request and response helpers. The builders get their metadata from
 * Fake proxies that answer members by name from tuples. Any member without an answer throws
 * NotSupportedException, so a test fails if a builder reaches a member it did not set up. Most
 * tests match exact SQL fragments, their order and the parameters attached to each request; no SQL
 * is run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Database;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SqlProvider;
using TorroVo.Sdk.SystemEntities;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    public class SqlTests
    {
        /// <summary>
        /// The caller's interface (a manager, the user setting) handed in by a test: members are
        /// answered by name (properties without "get_"); any other member throws.
        /// </summary>
        internal sealed class Fake<T> : RealProxy
        {
            /// <summary>
            /// Keyed by member name without its "get_" prefix, so a property is set up as
            /// "DocumentManager".
            /// </summary>
            private readonly Dictionary<string, Func<object[], object>> answers;

            private Fake(Dictionary<string, Func<object[], object>> answers) : base(typeof(T)) { this.answers = answers; }

            /// <summary>
            /// Answer names must be unique, because ToDictionary throws ArgumentException on a
            /// duplicate name.
            /// </summary>
            public static T Of(params (string Name, Func<object[], object> Answer)[] answers) =>
                (T)new Fake<T>(answers.ToDictionary(x => x.Name, x => x.Answer)).GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // Only the getter prefix is stripped. A setter keeps "set_" and is not matched by
                // the property's name.
                var name = call.MethodName.StartsWith("get_") ? call.MethodName.Substring(4) : call.MethodName;
                if (!answers.TryGetValue(name, out var answer)) throw new NotSupportedException(name);
                return new ReturnMessage(answer(call.Args), null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// The identifier list is only returned for this id; any other document gets null from
        /// Metadata.
        /// </summary>
        private static readonly Guid DocumentId = Guid.NewGuid();

        /// <summary>
        /// Each call gets a new random Id and catalogue id. The first test shows that questions
        /// sharing the DocumentSectionQuestionId of an unlimited-rows grid go into that grid's
        /// table.
        /// </summary>
        private static DocumentQuestionIdentifier Identifier(string name, QuestionType type, Guid sectionQuestion, bool searchable = false, string alias = null) =>
            new DocumentQuestionIdentifier
            {
                Id = Guid.NewGuid(), Identifier = name, QuestionTypeId = (int)type, QuestionCatalogueId = Guid.NewGuid(),
                DocumentSectionQuestionId = sectionQuestion, IsReportingColumnSearchable = searchable, ReportingColumnAlias = alias
            };

        /// <summary>
        /// The document manager's Get returns the given document whatever the arguments, or null
        /// when none is given.
        /// </summary>
        private static IFormsMetadataManager Metadata(List<DocumentQuestionIdentifier> identifiers, Document document = null) =>
            Fake<IFormsMetadataManager>.Of(
                ("DocumentIdentifierManager", _ => Fake<IDocumentQuestionIdentifierManager>.Of(("GetByDocument", a => (Guid)a[0] == DocumentId ? identifiers : null))),
                ("DocumentManager", _ => Fake<IDocumentManager>.Of(("Get", a => document))));

        #region forms reporting and audit partitions

        [Fact]
        public void ReportingTablesAreCreatedPerDocumentAndPerUnlimitedGrid()
        {
            Guid main = Guid.NewGuid(), grid = Guid.NewGuid();
            var identifiers = new List<DocumentQuestionIdentifier>
            {
                Identifier("Q-1", QuestionType.SingleLineQuestion, main),
                Identifier("Pick", QuestionType.PickListQuestion, main, searchable: true, alias: "Colour"),
                Identifier("Age", QuestionType.NumericQuestion, main),
                Identifier("Grid", QuestionType.SecondaryGridQuestion_UnlimitedRows, grid),
                Identifier("Cost", QuestionType.DecimalQuestion, grid, searchable: true),
                Identifier("Text", QuestionType.Text, main),
            };
            // This second grid question has its RowId set. Only four requests are expected, so it
            // gets no table or view of its own.
            var gridRow = Identifier("RowGrid", QuestionType.SecondaryGridQuestion_UnlimitedRows, Guid.NewGuid());
            gridRow.RowId = 1;
            identifiers.Add(gridRow);

            var requests = new FormsReportingSqlScript().GetCreateDocumentTableScript(Metadata(identifiers), DocumentId, "Rep");

            // There is one table and one view for the document and for Grid, in the order main
            // table, main view, grid table, grid view.
            Assert.Equal(4, requests.Count);
            Assert.All(requests, r => Assert.True(r.IsTransactional));
            string table = requests[0].SqlQuery, view = requests[1].SqlQuery, gridTable = requests[2].SqlQuery, gridView = requests[3].SqlQuery;
            Assert.Contains("CREATE TABLE [CDR].[Rep]([AssessmentId][uniqueidentifier] NOT NULL,", table);
            // Text questions become NVARCHAR(4000), a picklist gets an extra "Name" column of
            // NVARCHAR(128), and a numeric question becomes INT. All of these columns are SPARSE
            // NULL.
            Assert.Contains(",[Q-1] NVARCHAR(4000) SPARSE NULL", table);
            Assert.Contains(",[PickName] NVARCHAR(128) SPARSE NULL", table);
            Assert.Contains(",[Age] INT SPARSE NULL", table);
            // A question of type Text gets no column.
            Assert.DoesNotContain("[Text]", table);
            // A searchable question gets an index, and a non-searchable one has any index of its
            // name dropped.
            Assert.Contains("CREATE NONCLUSTERED INDEX [NIX_Rep_Pick] ON [CDR].[Rep]", table);
            Assert.Contains("DROP INDEX IF EXISTS [NIX_Rep_Age] ON [CDR].[Rep]", table);
            Assert.Contains(" CREATE OR ALTER VIEW [CDR].[vw_Rep]", view);
            Assert.Contains(" ( [AssessmentId], [LastUpdated],", view);
            // The view names the columns by alias: Pick is exposed as [Colour] and PickName as
            // [ColourName], while the source columns keep the identifier names.
            Assert.Contains(",[Q-1],[Colour],[ColourName],[Age]", view);
            Assert.Contains(",[Rep].[Q-1],[Rep].[Pick],[Rep].[PickName],[Rep].[Age]", view);
            Assert.DoesNotContain("[Grid]", view);
            // The grid table is named by the reporting name followed by the grid identifier, so
            // "Rep" and "Grid" give "RepGrid".
            Assert.Contains(" CREATE TABLE [CDR].[RepGrid](", gridTable);
            Assert.Contains(",[Cost] DECIMAL(18,2) SPARSE NULL", gridTable);
            Assert.Contains("CONSTRAINT [UC_RepGrid] UNIQUE NONCLUSTERED", gridTable);
            Assert.Contains("CREATE NONCLUSTERED INDEX [NIX_RepGrid_Cost] ON [CDR].[RepGrid]", gridTable);
            Assert.Contains(" CREATE OR ALTER VIEW [CDR].[vw_RepGrid]", gridView);
            // Grid rows are keyed by assessment and row, unlike the main view.
            Assert.Contains(" ( [AssessmentId], [RowId]", gridView);
            Assert.Contains(" FROM [CDR].[RepGrid] ", gridView);
        }

        [Fact]
        public void OnlyThreeQuestionIndexesFitBesideTheSevenAuditIndexes()
        {
            var section = Guid.NewGuid();
            // There are five searchable numeric questions; the test name says seven audit indexes
            // come first.
            var identifiers = Enumerable.Range(1, 5).Select(i => Identifier("N" + i, QuestionType.NumericQuestion, section, searchable: true)).ToList();

            var table = new FormsReportingSqlScript().GetCreateDocumentTableScript(Metadata(identifiers), DocumentId, "Rep")[0].SqlQuery;

            // Splitting on the phrase gives one more piece than there are occurrences. The
            // expected 10 is the seven audit indexes plus three question indexes: N1 to N3 are
            // indexed, while N4 and N5 are not.
            Assert.Equal(10, table.Split(new[] { "CREATE NONCLUSTERED INDEX" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("[NIX_Rep_N3]", table);
            Assert.DoesNotContain("[NIX_Rep_N4]", table);
        }

        [Fact]
        public void AnAssessmentIsMergedIntoTheReportingRowWithHyphensSwappedInParameterNames()
        {
            var text = Identifier("Q-1", QuestionType.SingleLineQuestion, Guid.NewGuid());
            var pick = Identifier("Pick", QuestionType.PickListQuestion, Guid.NewGuid());
            // An answer to a question with a RowId set gets no parameter in the main row.
            var gridRow = Identifier("Row", QuestionType.SingleLineQuestion, Guid.NewGuid());
            gridRow.RowId = 2;
            Guid assessmentId = Guid.NewGuid(), value = Guid.NewGuid(), owner = Guid.NewGuid();
            var assessment = new BusinessData("case", "caseid") { Id = assessmentId, Owner = owner, ModifiedOn = new DateTime(2024, 5, 1) };
            var data = new AssessmentData();
            data.Answers.Add(new DocumentAnswer { QuestionType = QuestionType.SingleLineQuestion, DocumentQuestionIdentifierId = text.Id, ShortAnswer = "hello" });
            data.Answers.Add(new DocumentAnswer { QuestionType = QuestionType.PickListQuestion, DocumentQuestionIdentifierId = pick.Id, PicklistValueId = value, PicklistValueIdName = "Red" });
            data.Answers.Add(new DocumentAnswer { QuestionType = QuestionType.SingleLineQuestion, DocumentQuestionIdentifierId = gridRow.Id, ShortAnswer = "row" });

            var request = new FormsReportingSqlScript().LoadMainFormsReportingTable(new FormsReportingTableLoadingRequest
            {
                ReportingTableName = "Rep", AssessmentData = data, Assessment = assessment,
                QuestionIdentifierList = new List<DocumentQuestionIdentifier> { text, pick, gridRow }
            });

            // The hyphen becomes an underscore in the parameter name only; the column stays [Q-1].
            Assert.Equal("hello", request.Parameters["Q_1"]);
            Assert.Equal(value, request.Parameters["Pick"]);
            Assert.Equal("Red", request.Parameters["PickName"]);
            // The assessment's Id, Owner and ModifiedOn fill AssessmentId, OwnerId and
            // LastUpdated.
            Assert.Equal(assessmentId, request.Parameters["AssessmentId"]);
            Assert.Equal(owner, request.Parameters["OwnerId"]);
            Assert.Equal(new DateTime(2024, 5, 1), request.Parameters["LastUpdated"]);
            Assert.False(request.Parameters.ContainsKey("Row"));
            // Answer parameters come first, in the order of the identifier list, followed by the
            // fixed columns.
            Assert.StartsWith("MERGE [CDR].[Rep] as f1 USING ( SELECT  @Q_1, @Pick, @PickName, @AssessmentId,", request.SqlQuery);
            Assert.Contains(") as f2 ([Q-1], [Pick], [PickName], [AssessmentId],", request.SqlQuery);
            // The row is matched on AssessmentId. A match updates the answer columns, and no match
            // inserts the row.
            Assert.Contains(" ON ( [f1].[AssessmentId] = [f2].[AssessmentId]) ", request.SqlQuery);
            Assert.Contains(" [Q-1] = @Q_1 ,  [Pick] = @Pick ", request.SqlQuery);
            Assert.Contains(" INSERT ( [Q-1], [Pick], [PickName], [AssessmentId],", request.SqlQuery);
        }

        [Fact]
        public void AGridRowIsMergedOnAssessmentAndRow()
        {
            var cost = Identifier("Cost", QuestionType.DecimalQuestion, Guid.NewGuid());
            var answers = new[] { new DocumentAnswer { QuestionType = QuestionType.DecimalQuestion, DocumentQuestionIdentifierId = cost.Id, DecimalAnswer = 9.5m } };
            var assessmentId = Guid.NewGuid();

            var request = new FormsReportingSqlScript().LoadMainFormsUnlimitedReportingTable(new UnlimitedFormsReportingTableLoadingRequest
            {
                AssessmentId = assessmentId, ReportingTableName = "Rep", QuestionName = "My_Grid",
                UnlimitedAnswers = answers.GroupBy(x => 3).Single(),
                QuestionIdentifierList = new List<DocumentQuestionIdentifier> { cost }
            });

            // The test expects the parameters in the order AssessmentId, RowId, then one per
            // answer.
            Assert.Equal(new object[] { assessmentId, 3, 9.5m }, request.Parameters.Values.ToArray());
            // The underscore in the question name becomes a hyphen in the table name, the opposite
            // of the swap made for parameter names.
            Assert.StartsWith("MERGE [CDR].[RepMy-Grid] as f1 USING ( SELECT  @AssessmentId, @RowId, @Cost )", request.SqlQuery);
            Assert.Contains("[f1].[AssessmentId] = [f2].[AssessmentId] AND [f1].[RowId] = [f2].[RowId]", request.SqlQuery);
        }

        [Fact]
        public void ReportingRecordsAreDeletedOnlyForADocumentWithAReportingTable()
        {
            var grid = Identifier("Grid", QuestionType.SecondaryGridQuestion_UnlimitedRows, Guid.NewGuid());
            var identifiers = new List<DocumentQuestionIdentifier> { grid };
            var script = new FormsReportingSqlScript();
            var assessmentId = Guid.NewGuid();

            // A document with no ReportingTableName gets a request whose SqlQuery and Parameters
            // are both null.
            var none = script.GetDeleteReportingRecordsScript(Metadata(identifiers, new Document()), DocumentId, assessmentId);
            var request = script.GetDeleteReportingRecordsScript(Metadata(identifiers, new Document { ReportingTableName = "Rep" }), DocumentId, assessmentId);

            Assert.Null(none.SqlQuery);
            Assert.Null(none.Parameters);
            Assert.Equal(assessmentId, request.Parameters["AssessmentId"]);
            Assert.Contains("DELETE FROM [CDR].[Rep] WHERE AssessmentId=@AssessmentId", request.SqlQuery);
            // Grid tables named from the identifiers are cleared for the same assessment.
            Assert.Contains("DELETE FROM [CDR].[RepGrid] WHERE AssessmentId=@AssessmentId", request.SqlQuery);
            // Deleting the reporting table also drops each grid table.
            Assert.Contains("DROP TABLE [CDR].[RepGrid]", script.GetDeleteScript(Metadata(identifiers), DocumentId, "Rep").SqlQuery);
        }

        [Fact]
        public void AssessmentsToLoadAreSelectedByDocumentParameter()
        {
            var request = new FormsReportingSqlScript().RetrieveAssessments(DocumentId, "case", "Rep");

            Assert.Equal(DocumentId, request.Parameters["DocumentId"]);
            Assert.Contains(" LEFT JOIN [CDR].[Rep] r ", request.SqlQuery);
            // The join key is the entity name plus "id", so "case" gives caseid.
            Assert.Contains(" ON assessment.caseid = r.assessmentid ", request.SqlQuery);
            Assert.Contains(" WHERE assessment.DocumentId = @DocumentId ", request.SqlQuery);
        }

        [Fact]
        public void AnAuditPartitionCreatesBothYearTablesThenRecordsThePartition()
        {
            var user = Guid.NewGuid();

            var request = new AuditPartitionSqlScript().BuildCreateTableQuery(2022, user);

            Assert.True(request.IsTransactional);
            Assert.Equal(user, request.Parameters["userId"]);
            // The year goes in as the string "2022", while userId stays a Guid.
            Assert.Equal("2022", request.Parameters["year"]);
            var sql = request.SqlQuery;
            int audit = sql.IndexOf("CREATE TABLE [dbo].[Audit_2022](", StringComparison.Ordinal);
            int changeSet = sql.IndexOf("CREATE TABLE[dbo].[AuditChangeSet_2022](", StringComparison.Ordinal);
            int insert = sql.IndexOf("INSERT INTO AuditPartition(CreatedBy, CreatedOn, PartitionName) VALUES ( @userId,GETUTCDATE(), @year)", StringComparison.Ordinal);
            // Audit_2022 is created before the change-set table that references it, and the
            // partition row is inserted last.
            Assert.True(audit >= 0 && audit < changeSet && changeSet < insert);
            Assert.Contains("REFERENCES[dbo].[Audit_2022]([AuditId])", sql);
            Assert.Contains("CREATE NONCLUSTERED INDEX [NIX_AuditChangeSet_2022_FieldName]", sql);
        }

        [Theory]
        [InlineData(2022, 12, "2023-01-01")]
        public void ClearingAMonthUsesAHalfOpenWindow(int year, int month, string nextMonth)
        {
            // The last argument, 30, becomes the age limit in days in the DATEADD condition below.
            var request = new AuditPartitionSqlScript().GetClearScript(year, month, 30);

            Assert.Equal(new DateTime(year, month, 1), request.Parameters["firstOfMonth"]);
            // Month 12 rolls over, so the window ends on the first day of the next year.
            Assert.Equal(DateTime.Parse(nextMonth), request.Parameters["firstOfNextMonth"]);
            Assert.Equal(year, request.Parameters["year"]);
            Assert.Contains("and aud.CreatedOn <= DATEADD(DAY, -30,  GETUTCDATE())", request.SqlQuery);
            // Change sets are deleted before the audit rows they reference.
            Assert.True(request.SqlQuery.IndexOf("Delete aus from AuditChangeSet", StringComparison.Ordinal) < request.SqlQuery.IndexOf("Delete aud from [Audit]", StringComparison.Ordinal));
            Assert.Contains($"join audit_{year} aud_{year} on aud_{year}.auditid = aud.auditid", request.SqlQuery);
        }

        [Fact]
        public void ClearingAMonthOutsideTheYearFails()
        {
            // Month 13 throws ArgumentOutOfRangeException instead of rolling into the next year.
            Assert.Throws<ArgumentOutOfRangeException>(() => new AuditPartitionSqlScript().GetClearScript(2022, 13, 30));
        }

        [Fact]
        public void LoadingResumesFromTheLastSyncOrStartsAtTheYear()
        {
            var script = new AuditPartitionSqlScript();
            var lastSync = new DateTime(2021, 6, 1);

            // A past year resumes from lastSync and is bounded by the first day of the following
            // year, passed as nextYear.
            var resumed = script.GetLoadAuditTables(2021, lastSync);
            // The current year with no last sync starts after @currentYear, and the last sync is
            // set from the newest CreatedOn in that year's table.
            var current = script.GetLoadAuditTables(DateTime.UtcNow.Year, null);

            Assert.Contains("and [audit].CreatedOn >= @lastSyncDateTime", resumed.SqlQuery);
            Assert.Equal(lastSync, resumed.Parameters["lastSyncDateTime"]);
            Assert.Equal(new DateTime(2022, 1, 1), resumed.Parameters["nextYear"]);
            Assert.Contains("Update AuditPartition set LastSyncDateTime = GETUTCDATE() where PartitionName = @year", resumed.SqlQuery);
            Assert.Contains("and [audit].CreatedOn > @currentYear", current.SqlQuery);
            Assert.Contains($"LastSyncDateTime = (Select max(CreatedOn) from Audit_{DateTime.UtcNow.Year})", current.SqlQuery);
        }

        #endregion

        #region staging tables for data import

        /// <summary>
        /// Name is lower-cased while ProperCaseName keeps the given case. Staging columns use
        /// ProperCaseName, and raw columns use SourceField.
        /// </summary>
        private static BusinessObjectField Field(string name, BusinessObjectFieldType type, int? maxLength = null, int? precision = null, bool key = false) =>
            new BusinessObjectField { Name = name.ToLowerInvariant(), ProperCaseName = name, FieldType = (int)type, MaxLength = maxLength, Precision = precision, IsPrimaryKey = key };

        /// <summary>
        /// Has five columns, and the last is linked with no Field. The staging tests remove it at
        /// index 4 before building. The source name "First]Name`" checks how each dialect quotes
        /// names.
        /// </summary>
        private static DataImportTable ContactTable(DatabaseType databaseType, bool staging) => new DataImportTable
        {
            BusinessObjectName = "Contact", ProcessId = 7, DatabaseType = databaseType, IsStagingTable = staging,
            Columns =
            {
                new DataImportTableColumn { SourceField = "Id", Field = Field("ContactId", BusinessObjectFieldType.PrimaryKey, key: true) },
                new DataImportTableColumn { SourceField = "First]Name`", Field = Field("FirstName", BusinessObjectFieldType.Text, maxLength: 100) },
                new DataImportTableColumn { SourceField = "Notes", Field = Field("Notes", BusinessObjectFieldType.String, maxLength: 5000) },
                new DataImportTableColumn { SourceField = "Fee", Field = Field("Fee", BusinessObjectFieldType.Currency, precision: 2) },
                new DataImportTableColumn { SourceField = "Account", IsLinkedField = true },
            }
        };

        [Theory]
        [InlineData(DatabaseType.SqlServer)]
        public void RawTablesHoldEveryColumnAsText(DatabaseType databaseType)
        {
            var table = ContactTable(databaseType, staging: false);

            // The name is built from the business object and ProcessId. PrimaryKeyName comes from
            // the key field's lower-case Name.
            Assert.Equal("[cdm].[Contact_7_Raw]", table.TableName);
            Assert.Equal("contactid", table.PrimaryKeyName);
            // Every raw column is nvarchar, and the "]" in a name is doubled inside brackets. A
            // String of 5000 becomes max, Currency 200, and the linked column 128.
            Assert.Equal(
                "CREATE TABLE [cdm].[Contact_7_Raw](\r\n[Id] [nvarchar](4000) NULL\r\n,[First]]Name`] [nvarchar](4000) NULL\r\n,[Notes] [nvarchar](max) NULL\r\n,[Fee] [nvarchar](200) NULL\r\n,[Account] [nvarchar](128) NULL\r\n) ON [PRIMARY]\r\n",
                table.GetCreateTableSql().Replace(Environment.NewLine, "\r\n"));
        }

        [Fact]
        public void StagingTablesAreTypedAfterTheFields()
        {
            var table = ContactTable(DatabaseType.SqlServer, staging: true);
            table.Columns.RemoveAt(4);

            // The primary key becomes a uniqueidentifier defaulting to NewSequentialId(). Text
            // keeps its MaxLength of 100, and Currency uses its precision of 2 in decimal (18,2).
            Assert.Equal(
                "CREATE TABLE [cdm].[Contact_7_Staging](\r\n[ContactId] uniqueidentifier NULL Default NewSequentialId()\r\n,[FirstName] nvarchar(100) NULL\r\n,[Notes] nvarchar NULL\r\n,[Fee] decimal (18,2) NULL\r\n) ON [PRIMARY]\r\n",
                table.GetCreateTableSql().Replace(Environment.NewLine, "\r\n"));
        }

        [Fact]
        public void MySqlTablesAreLowerCaseWithBacktickNames()
        {
            // MySQL names are lower-case with a "raw_" or "staging_" prefix. Columns are quoted
            // with backticks, where a backtick inside a name is doubled and "]" is left alone. Max
            // becomes LONGTEXT, and the primary key becomes VARCHAR(36).
            var raw = ContactTable(DatabaseType.AuroraMySql, staging: false);
            var staging = ContactTable(DatabaseType.AuroraMySql, staging: true);
            staging.Columns.RemoveAt(4);

            Assert.Equal(
                "CREATE TABLE raw_contact_7(\r\n`Id` varchar(4000) NULL\r\n,`First]Name``` varchar(4000) NULL\r\n,`Notes` LONGTEXT NULL\r\n,`Fee` varchar(200) NULL\r\n,`Account` varchar(128) NULL\r\n)\r\n",
                raw.GetCreateTableSql().Replace(Environment.NewLine, "\r\n"));
            Assert.Equal(
                "CREATE TABLE staging_contact_7(\r\n`ContactId` VARCHAR(36) NULL\r\n,`FirstName` varchar(100) NULL\r\n,`Notes` varchar NULL\r\n,`Fee` decimal (18,2) NULL\r\n)\r\n",
                staging.GetCreateTableSql().Replace(Environment.NewLine, "\r\n"));
        }

        [Fact]
        public void AnUnknownDatabaseGivesNoScript()
        {
            // An unknown database type yields an empty string, not null.
            Assert.Equal("", ContactTable(DatabaseType.Unknown, staging: false).GetCreateTableSql());
        }

        [Theory]
        [InlineData(BusinessObjectFieldType.Lookup, FieldTransformation.LegacyId, "200")]
        [InlineData(BusinessObjectFieldType.Owner, FieldTransformation.TextComparison, "450")]
        [InlineData(BusinessObjectFieldType.UniqueIdentifier, FieldTransformation.ResolveByField, "450")]
        [InlineData(BusinessObjectFieldType.MultiChoice, FieldTransformation.TextComparison, "450")]
        [InlineData(BusinessObjectFieldType.MultiChoice, FieldTransformation.LegacyId, "200")]
        [InlineData(BusinessObjectFieldType.Hashtable, FieldTransformation.LegacyId, "max")]
        [InlineData(BusinessObjectFieldType.Email, FieldTransformation.LegacyId, "4000")]
        public void RawWidthsFollowTheSourceTransformation(BusinessObjectFieldType type, FieldTransformation transformation, string size)
        {
            var column = new DataImportTableColumn { Field = Field("F", type), Transformation = transformation };

            // The width depends on the field type and the transformation. LegacyId gives 200 for
            // Lookup and MultiChoice, TextComparison and ResolveByField give 450, Hashtable gives
            // max, and Email gives 4000.
            Assert.Equal(size, column.RawColumnsSize);
        }

        [Theory]
        [InlineData(BusinessObjectFieldType.String, null, "4000")]
        [InlineData(BusinessObjectFieldType.LocalizedText, 3994, "3999")]
        [InlineData(BusinessObjectFieldType.Blob, 3995, "max")]
        public void RawTextWidthsLeaveRoomForEncoding(BusinessObjectFieldType type, int? maxLength, string size)
        {
            // A String with no MaxLength gives 4000. A LocalizedText of 3994 gives 3999, five over
            // its MaxLength. A Blob of 3995 gives max.
            Assert.Equal(size, new DataImportTableColumn { Field = Field("F", type, maxLength) }.RawColumnsSize);
        }

        #endregion

        #region request and response helpers

        [Fact]
        public void TheFirstValueOfAParameterWins()
        {
            var query = new ExecuteSqlQueryRequest();
            var proc = new ExecuteStoredProcRequest();

            query.AddParameter("id", 1);
            query.AddParameter("id", 2);
            proc.AddParameter("name", "a");
            proc.AddParameter("name", "b");
            proc.AddParameter("other", null);

            // A second value under the same name is ignored, and a null value is still kept.
            Assert.Equal(1, Assert.Single(query.Parameters).Value);
            Assert.Equal(new Dictionary<string, object> { ["name"] = "a", ["other"] = null }, proc.Parameters);
        }

        [Fact]
        public void ABatchNamesEachRequestAndSkipsEmptyOnes()
        {
            var batch = new ExecuteMultipleRequest();
            var record = new BusinessData("contact", "contactid");
            var id = Guid.NewGuid();

            batch.AppendCreateRequest("create", record);
            batch.AppendDeleteRequest("delete", "contact", id);
            batch.AppendUpdateMultipleRequest("updates", "contact", new List<BusinessData> { record });
            // Empty lists add no request, so the name "none" is never stored and its reuse raises
            // no error.
            batch.AppendCreateMultipleRequest("none", "contact", new List<BusinessData>());
            batch.AppendDeleteMultipleRequest("none", "contact", new List<Guid>());

            Assert.Equal(new[] { "create", "delete", "updates" }, batch.RequestCollection.Keys);
            // Request names are matched ignoring case: "CREATE" finds "create".
            Assert.Equal(RequestType.Create, batch.RequestCollection["CREATE"].Type);
            Assert.Same(record, batch.RequestCollection["create"].CreateRequest);
            Assert.Equal(id, batch.RequestCollection["delete"].DeleteRequest.Id);
            Assert.Same(record, batch.RequestCollection["updates"].UpdateMultipleRequest.DataCollection.Single());
            // "Create" clashes with the stored "create", so appending under it throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => batch.AppendUpdateRequest("Create", record));
        }

        [Fact]
        public void AFileStreamBecomesBytesOrIsHandedOver()
        {
            var metadata = new FileMetadata { Id = Guid.NewGuid(), Name = "report", Extension = ".pdf", FileSize = 3 };
            // With false, the stream is read into Data; with true, the same stream is handed over
            // and Data stays null.
            var withBytes = new RetrieveFileStreamResponse { Metadata = metadata, DataStream = new MemoryStream(new byte[] { 1, 2, 3 }) }.ToFileResponse(false);
            var stream = new MemoryStream(new byte[] { 4 });
            var withStream = new RetrieveFileStreamResponse { Metadata = metadata, DataStream = stream }.ToFileResponse(true);
            // An error response carries its code into Exception and has no data.
            var failed = new RetrieveFileStreamResponse { HasErrors = true, Error = "Not found", ErrorCode = "404" }.ToFileResponse(false);

            Assert.Equal(new byte[] { 1, 2, 3 }, withBytes.Data);
            Assert.Equal("report", withBytes.Name);
            Assert.Equal(metadata.Id, withBytes.Id);
            Assert.Null(withBytes.Exception);
            Assert.Same(stream, withStream.DataStream);
            Assert.Null(withStream.Data);
            Assert.True(failed.HasErrors);
            Assert.Equal("404", failed.Exception.ErrorCode);
            Assert.Null(failed.Data);

            // The unauthorised flag survives both conversions and also sets ErrorCode to
            // "UnauthorisedAccess".
            var denied = new UploadFileResponse { UnauthorisedAccess = true }.ToUploadFileStreamResponse().ToUploadFileResponse();
            Assert.True(denied.UnauthorisedAccess);
            Assert.Equal("UnauthorisedAccess", denied.ErrorCode);
        }

        [Fact]
        public void DisposingAResponseClosesItsStreamUnlessLeftOpen()
        {
            var closed = new MemoryStream();
            var open = new MemoryStream();

            new RetrieveFileStreamResponse { DataStream = closed }.Dispose();
            new RetrieveFileStreamResponse { DataStream = open, LeaveStreamOpen = true }.Dispose();

            // A closed MemoryStream reports CanRead as false, which shows Dispose closed it;
            // LeaveStreamOpen kept the other one readable.
            Assert.False(closed.CanRead);
            Assert.True(open.CanRead);
        }

        #endregion
    }
}
