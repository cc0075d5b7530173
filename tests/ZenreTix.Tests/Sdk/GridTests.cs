/*
 * Exercises the grid rendering helpers with one en-GB, UTC, pound-symbol user and three columns:
 * text name, date due and money score. Records are BusinessData keyed by field name, while format
 * rules are keyed by field id, so each rule reaches its cell through the shared static Guids. The
 * first region checks when GridFormatRuleResolver marks a cell or a row as styled. The second
 * checks the HTML and row models that GridControlRenderer and EditableGridRenderer produce,
 * including header sorting, restricted rows and per-record edit access read through
 * QueryTests.Fake security managers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.GridFormatRules;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    public class GridTests
    {
        /// <summary>
        /// The en-GB culture is why dates are expected as dd/MM/yyyy, and why the pound symbol
        /// shows up HTML-encoded as &amp;#163; in cell text.
        /// </summary>
        private static readonly UserSetting User = new UserSetting { CultureName = "en-GB", TimeZoneId = "UTC", CurrencySymbol = "£" };
        /// <summary>
        /// One Guid per column, made once per run; Column and Rule must be given the same value for
        /// a rule to reach its cell.
        /// </summary>
        private static readonly Guid DueId = Guid.NewGuid(), ScoreId = Guid.NewGuid(), NameId = Guid.NewGuid();

        /// <summary>
        /// Header text is the upper-cased field name, so assertions look for NAME and DUE; the id
        /// name is the field name itself.
        /// </summary>
        private static PublishedDataViewColumn Column(string name, Guid id, BusinessObjectFieldType type, int width = 100) => new PublishedDataViewColumn
        {
            BusinessObjectFieldName = name, BusinessObjectFieldIdName = name, BusinessObjectFieldId = id, FieldType = type, HeaderText = name.ToUpper(), Width = width, IsSearchable = true
        };

        /// <summary>
        /// Order matters: tests index the result with name at 0, due at 1 and score at 2.
        /// </summary>
        private static List<PublishedDataViewColumn> Columns() => new List<PublishedDataViewColumn>
        {
            Column("name", NameId, BusinessObjectFieldType.SingleLineText, 150), Column("due", DueId, BusinessObjectFieldType.Date), Column("score", ScoreId, BusinessObjectFieldType.Money, 80)
        };

        /// <summary>
        /// Each record gets a fresh primary key under "taskid", and "task" is the table name that
        /// later appears as the header table alias and in sort calls.
        /// </summary>
        private static BusinessData Record(string name, DateTime? due, decimal? score) =>
            new BusinessData("task", "taskid") { ["taskid"] = Guid.NewGuid(), ["name"] = name, ["due"] = due, ["score"] = score };

        /// <summary>
        /// Every rule carries the same colours, bold flag and icon, so an applied rule is
        /// recognisable by them; only the field, operator, value and rule type vary.
        /// </summary>
        private static GridFormatRule Rule(Guid field, GridFormatRuleOperator op, string value, GridFormatRuleType type = GridFormatRuleType.FormatColumn) =>
            new GridFormatRule { FieldId = field, Operator = op, RuleValue = value, RuleType = type, BackgroundColor = "#ff0", FontColor = "#f00", Bold = true, IconName = "flag" };

        #region Grid format rules

        [Fact]
        public void FormatRulesStyleTheMatchingCellsAndRows()
        {
            // The user's zone is UTC, so the UTC date here is also the user's current date.
            var today = DateTime.UtcNow.Date;
            var rules = new List<GridFormatRule>
            {
                Rule(ScoreId, GridFormatRuleOperator.GreaterEqual, "10"),
                Rule(DueId, GridFormatRuleOperator.NextNDays, "3", GridFormatRuleType.FormatRow),
                Rule(NameId, GridFormatRuleOperator.StartsWith, "Urgent")
            };
            // The name rule is given a relationship id; although "Urgent call" starts with
            // "Urgent", the test expects that cell to stay unstyled.
            rules[2].RelationshipId = Guid.NewGuid();

            // BuildGridBody both formats the cell text and resolves the rules, so one call yields
            // everything the assertions below check.
            var rows = GridControlRenderer.BuildGridBody(Columns(), new List<BusinessData>
            {
                Record("Urgent call", today.AddDays(2), 12.5m),
                Record("Later", today.AddDays(9), 9.99m)
            }, User, null, rules).ToList();

            var first = rows[0];
            // Row one: 12.5 is at least 10, so the score column rule fires; today+2 lies inside
            // the next 3 days, so the row rule fires too.
            Assert.Equal(("Urgent call", today.AddDays(2).ToString("dd/MM/yyyy"), "&#163;12.5"), (first.Columns[0].Text, first.Columns[1].Text, first.Columns[2].Text));
            Assert.Equal(("#ff0", "#f00", true, "flag", (int?)2), (first.Columns[2].BackgroundColor, first.Columns[2].FontColor, first.Columns[2].Bold, first.Columns[2].Icon, first.Columns[2].RuleType));
            Assert.False(first.Columns[0].RuleApplied);
            // The row rule sets the row's own flag and colours, separately from any cell.
            Assert.Equal((true, "#f00", "#ff0"), (first.RuleApplied, first.FontColor, first.BackgroundColor));
            // Row two misses both rules: 9.99 is below 10 and today+9 is beyond the 3-day window,
            // so no cell or row flag is set.
            Assert.False(rows[1].RuleApplied || rows[1].Columns.Any(x => x.RuleApplied));
        }

        /// <summary>
        /// Placeholders are filled with string.Replace, not string.Format, because the JSON braces
        /// would break format parsing; {0} becomes the due field id and {1} tomorrow's date in
        /// dd/MM/yyyy. Each row gives the day offset from the user's date and the expected outcome:
        /// LastNDays 7 at -7 applies, so the boundary day counts, while ThisWeek at +7 cannot fall
        /// in the current week; OlderThanNMonths 1 at -40 days applies, and CurrentUser on a date
        /// never does.
        /// </summary>
        [Theory]
        [InlineData("{\"field\":\"{0}\",\"type\":2,\"operator\":\"CurrentWeek\"}", 0, true)]
        [InlineData("{\"field\":\"{0}\",\"type\":2,\"operator\":\"ThisWeek\"}", 7, false)]
        [InlineData("{\"field\":\"{0}\",\"type\":2,\"operator\":\"LastNDays\",\"value\":\"7\"}", -7, true)]
        [InlineData("{\"field\":\"{0}\",\"type\":2,\"operator\":\"OlderThanNMonths\",\"value\":\"1\"}", -40, true)]
        [InlineData("{\"field\":\"{0}\",\"type\":2,\"operator\":\"AfterNDays\",\"value\":\"4\"}", 4, true)]
        [InlineData("{\"field\":\"{0}\",\"type\":2,\"operator\":\"Equal\",\"value\":\"{1}\"}", 1, true)]
        [InlineData("{\"field\":\"{0}\",\"type\":2,\"operator\":\"CurrentUser\"}", 0, false)]
        public void SavedRulesApplyToDateCells(string json, int days, bool applied)
        {
            // The cell date is counted from the user's own current date, so the cases hold on
            // whatever day the test runs.
            var due = User.GetCurrentDate().AddDays(days);
            var rule = JsonConvert.DeserializeObject<GridFormatRule>(json.Replace("{0}", DueId.ToString()).Replace("{1}", User.GetCurrentDate().AddDays(1).ToString("dd/MM/yyyy")));
            var cell = new DataGridColumn();

            // ApplyColumnRule writes into the cell it is given, using the column definition and
            // the record, so a bare DataGridColumn is enough to read RuleApplied afterwards.
            new GridFormatRuleResolver(User).ApplyColumnRule(cell, new List<GridFormatRule> { rule }, Columns()[1], Record("x", due, null));

            Assert.Equal(applied, cell.RuleApplied);
        }

        /// <summary>
        /// GetRuleFieldType decides how a rule's value is typed. The cases expect Integer for
        /// CurrentUser on a lookup, HasRole and HasLocation on text, and CurrentWeek and
        /// EqualsMonthNumber on a date, while LastWeek and GreaterThan keep the column's Date type.
        /// </summary>
        [Theory]
        [InlineData(GridFormatRuleOperator.CurrentUser, BusinessObjectFieldType.Lookup, BusinessObjectFieldType.Integer)]
        [InlineData(GridFormatRuleOperator.CurrentWeek, BusinessObjectFieldType.Date, BusinessObjectFieldType.Integer)]
        [InlineData(GridFormatRuleOperator.HasRole, BusinessObjectFieldType.Text, BusinessObjectFieldType.Integer)]
        [InlineData(GridFormatRuleOperator.HasLocation, BusinessObjectFieldType.Text, BusinessObjectFieldType.Integer)]
        [InlineData(GridFormatRuleOperator.EqualsMonthNumber, BusinessObjectFieldType.Date, BusinessObjectFieldType.Integer)]
        [InlineData(GridFormatRuleOperator.LastWeek, BusinessObjectFieldType.Date, BusinessObjectFieldType.Date)]
        [InlineData(GridFormatRuleOperator.GreaterThan, BusinessObjectFieldType.Date, BusinessObjectFieldType.Date)]
        public void IntegerRuleValuesFollowTheOperator(GridFormatRuleOperator op, BusinessObjectFieldType column, BusinessObjectFieldType rule)
        {
            Assert.Equal(rule, new GridFormatRuleResolver(User).GetRuleFieldType(column, op));
        }

        /// <summary>
        /// Each row gives operator, column type, rule value, cell value and expected outcome. "a~b"
        /// lists a and b, so In matches b and NotIn accepts c. NotEqual against a null cell does
        /// not apply, while Null on a null cell does, and LessEqual 5 against 5 applies on the
        /// boundary.
        /// </summary>
        [Theory]
        [InlineData(GridFormatRuleOperator.In, BusinessObjectFieldType.Text, "a~b", "b", true)]
        [InlineData(GridFormatRuleOperator.NotIn, BusinessObjectFieldType.Text, "a~b", "c", true)]
        [InlineData(GridFormatRuleOperator.Like, BusinessObjectFieldType.Text, "rg", "Urgent", true)]
        [InlineData(GridFormatRuleOperator.DoesNotEndWith, BusinessObjectFieldType.Text, "nt", "Urgent", false)]
        [InlineData(GridFormatRuleOperator.NotEqual, BusinessObjectFieldType.Text, "a", null, false)]
        [InlineData(GridFormatRuleOperator.Null, BusinessObjectFieldType.Text, "", null, true)]
        [InlineData(GridFormatRuleOperator.LessEqual, BusinessObjectFieldType.Integer, "5", 5, true)]
        [InlineData(GridFormatRuleOperator.Equal, BusinessObjectFieldType.Boolean, "true", true, true)]
        [InlineData(GridFormatRuleOperator.GreaterThan, BusinessObjectFieldType.Time, "09:00", "09:30", true)]
        public void CellValuesAreComparedAsTheirFieldType(GridFormatRuleOperator op, BusinessObjectFieldType type, string ruleValue, object cellValue, bool applied)
        {
            var id = Guid.NewGuid();
            var column = Column("f", id, type);
            // Time cells are stored as TimeSpan, so the attribute string is parsed first; other
            // types, null included, go in as given.
            var record = new BusinessData("t", "tid") { ["f"] = type == BusinessObjectFieldType.Time && cellValue != null ? TimeSpan.Parse((string)cellValue) : cellValue };
            var cell = new DataGridColumn();
            new GridFormatRuleResolver(User).ApplyColumnRule(cell, new List<GridFormatRule> { Rule(id, op, ruleValue) }, column, record);
            Assert.Equal(applied, cell.RuleApplied);
        }

        [Fact]
        public void DateTimeCellsAreComparedInTheUsersZone()
        {
            var user = new UserSetting { CultureName = "en-GB", TimeZoneId = "Asia/Tokyo" };
            var column = Column("seen", DueId, BusinessObjectFieldType.DateTime);
            // 20:00 UTC on the 1st is the 2nd in Tokyo.
            var record = new BusinessData("t", "tid") { ["seen"] = new DateTime(2024, 5, 1, 20, 0, 0, DateTimeKind.Utc) };
            var cell = new DataGridColumn();
            // "02/05/2024 05:00" is read day-first in en-GB as 2 May 05:00. The cell, 20:00 UTC on
            // 1 May, is 05:00 on 2 May in Tokyo, so GreaterEqual holds exactly at equality.
            new GridFormatRuleResolver(user).ApplyColumnRule(cell, new List<GridFormatRule> { Rule(DueId, GridFormatRuleOperator.GreaterEqual, "02/05/2024 05:00") }, column, record);
            Assert.True(cell.RuleApplied);
        }

        #endregion

        #region Grid and pager rendering

        [Fact]
        public void GridRendersHeaderSortAndRows()
        {
            // Three rows: an ordinary one whose name needs HTML encoding, one flagged recorded in
            // error, and one restricted row whose owner name needs encoding.
            var rows = new List<BusinessData> { Record("A & B", new DateTime(2024, 5, 1), 3m), Record("Gone", null, null), Record("Hidden", null, null) };
            rows[1]["recordedinerror"] = true;
            rows[2].IsRecordRestricted = true;
            rows[2].OwnerName = "<Ops>";
            // The sort names the due field. The query alias list maps alias "due" to field
            // "duedate" under table alias "t'1", and the header's sort call is expected to use
            // those names, with the quote escaped.
            var sort = new List<OrderBy> { new OrderBy("due", SortOrder.Ascending, "task", "due") };
            var query = new List<FieldTableAlias> { new FieldTableAlias { FieldAlias = "due", FieldName = "duedate", TableAlias = "t'1" } };

            var html = GridControlRenderer.RenderGrid(Columns(), true, sort, rows, User, null, query);

            Assert.Contains("<table id=\"CWGridHeader\" class=\"grid\" style=\"width:377px;\" owidth=\"377\">", html);
            Assert.Contains("<input type=\"checkbox\" onclick=\"CW.DataGrid.HeaderCheckClick(this);\" id=\"cwgridheaderselector\" />", html);
            // The due column is the sorted one: its sort call uses the aliased field and table
            // names, passes 1 where the unsorted name column passes 0, and carries the sortasc
            // marker.
            Assert.Contains("onclick=\"CW.DataGrid.Sort('duedate','t\\&#39;1',1); return false;\"><span class=\"th-text\">DUE</span> <span class=\"sortasc\"></span></a>", html);
            Assert.Contains("CW.DataGrid.Sort('name','task',0)", html);
            Assert.Contains("<th scope=\"col\" field=\"score\" class=\"text-right\">", html);
            // Cell text is encoded, the date uses dd/MM/yyyy, and the money cell is right-aligned
            // like its header.
            Assert.Contains("<td >A &amp; B</td><td >01/05/2024</td><td class=\"text-right\">&#163;3</td>", html);
            // The recorded-in-error row spans the table with a message instead of cells.
            Assert.Contains("<td colspan=\"99\"><i class=\"fas fa-ban\"></i> This record has been recorded in error", html);
            Assert.Contains("&lt;Ops&gt; items with restricted access", html);
            // Splitting on "<colgroup>" and subtracting one counts its occurrences; two are
            // expected.
            Assert.Equal(2, html.Split(new[] { "<colgroup>" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void HeadersAndRowsForClientGridsCarryLinksAndRestrictions()
        {
            // The name column becomes a lookup, so its cell text comes from the reference name set
            // on the record rather than from the stored Guid.
            var columns = Columns();
            columns[0].FieldType = BusinessObjectFieldType.Lookup;
            var target = Guid.NewGuid();
            var owner = Guid.NewGuid();
            var record = Record("x", null, null);
            record["name"] = owner;
            record.SetReferenceFieldValueName("name", "Ann <A>");
            var hidden = Record("y", null, null);
            hidden.IsRecordRestricted = true;
            hidden.OwnerName = "Ops & Co";

            // The column link is keyed by NameId, so only the first header carries a target; the
            // record list supplies the "task" table alias.
            var headers = GridControlRenderer.BuildGridHeader(columns, null, new List<BusinessData> { record }, null,
                new List<GridColumnLink> { new GridColumnLink { FieldId = NameId, TargetId = target, UseFieldId = true } }).ToList();
            var rows = GridControlRenderer.BuildGridBody(columns, new List<BusinessData> { record, hidden }, User, null).ToList();

            Assert.Equal((target, (bool?)true, "task", "NAME"), (headers[0].TargetId, headers[0].UseFieldId, headers[0].TableAlias, headers[0].HeaderText));
            Assert.Null(headers[1].TargetId);
            // The lookup cell shows the encoded reference name and keeps the stored Guid as its
            // id.
            Assert.Equal(("Ann &lt;A&gt;", (Guid?)owner), (rows[0].Columns[0].Text, rows[0].Columns[0].Id));
            // A restricted row carries only its encoded owner name; its column list is null.
            Assert.Equal(("Ops &amp; Co", (List<DataGridColumn>)null), (rows[1].Owner, rows[1].Columns));
        }

        /// <summary>
        /// Each row gives page, rows per page, the more flag, the row count, the expected range
        /// text, the first-page disabled suffix and whether a next-page call appears. Page 3 with
        /// 25 per page shows 51 - 75, that is (3-1)*25+1 to 3*25, and links page 4 because more is
        /// true. Page 0 is shown as page 1 with 1 - 10 and a disabled first button, and zero rows
        /// give 0 - 0.
        /// </summary>
        [Theory]
        [InlineData(0, 25, false, 10, "1 - 10", " disabled", false)]
        [InlineData(3, 25, true, 25, "51 - 75", "", true)]
        [InlineData(2, 10, false, 0, "0 - 0", "", false)]
        public void PagerShowsRangeAndButtons(int page, int perPage, bool more, int count, string range, string firstDisabled, bool nextEnabled)
        {
            var html = GridControlRenderer.RenderPager(false, page, perPage, more, count);

            Assert.EndsWith($"<span class=\"result-count\">{range}</span>", html);
            Assert.Contains($"<li class=\"page-item{firstDisabled}\"><a href=\"javascript:void(0);\" class=\"page-link first-page\"", html);
            // Page numbers below 1 are shown as 1.
            Assert.Contains($"Page {Math.Max(page, 1)}</a>", html);
            Assert.Equal(nextEnabled, html.Contains($"CW.DataGrid.ChangePage({Math.Max(page, 1) + 1})"));
        }

        [Fact]
        public void EditableGridRendersEditorsByFieldTypeAndAccess()
        {
            // The name field is required and capped at 80 characters, and the due field is
            // inactive; score has no published field at all.
            var text = new PublishedBusinessObjectField { Field = new BusinessObjectField { Name = "name", BusinessObjectFieldType = BusinessObjectFieldType.Text, Required = true, IsTitleField = false, MaxLength = 80 } };
            var due = new PublishedBusinessObjectField { Field = new BusinessObjectField { Name = "due", BusinessObjectFieldType = BusinessObjectFieldType.Date, Required = false, Inactive = true } };
            var columns = Columns();
            var open = Record("Open", new DateTime(2024, 5, 1), 1m);
            var locked = Record("Locked", null, 2m);
            var secret = Record("Secret", null, 3m);
            foreach (var r in new[] { open, locked, secret }) r["createdon"] = DateTime.UtcNow;
            // Access is keyed by record id: open can be edited, locked can only be viewed, and
            // secret cannot be viewed.
            var access = new Dictionary<object, RecordLevelAccess>
            {
                [open.Id] = new RecordLevelAccess { CanView = true, CanEdit = true },
                [locked.Id] = new RecordLevelAccess { CanView = true, CanEdit = false },
                [secret.Id] = new RecordLevelAccess { CanView = false }
            };
            // The record security fake answers every call with the access entry for its first
            // argument, a record id; the security fake returns that record manager for any call.
            var records = QueryTests.Fake<IRecordSecurityManager>.Of((m, a) => access[a[0]]);
            var security = QueryTests.Fake<ISecurityManager>.Of((m, a) => records);

            var html = EditableGridRenderer.RenderGrid(columns, new List<BusinessData> { open, locked, secret }, new List<PublishedBusinessObjectField> { text, due }, User, security, "task");

            Assert.Contains("<span class=\"th-text\">NAME</span><span class=\"mandatory\">*</span>", html);
            // The rows are expected with rowno 3 for open and 2 for locked; inactive is False for
            // the editable record and True for the view-only one.
            Assert.Contains($"<tr  id=\"{open.Id}\" rowno=\"3\" dirty=\"false\" bo=\"task\" inactive=\"False\">", html);
            Assert.Contains($"<tr  id=\"{locked.Id}\" rowno=\"2\" dirty=\"false\" bo=\"task\" inactive=\"True\">", html);
            // The record that cannot be viewed is left out entirely.
            Assert.DoesNotContain("Secret", html);
            // Editor ids join the field name and the row number, as in name_3, and required fields
            // get the required attribute.
            Assert.Contains("id=\"name_3\" class=\"form-control\" ct=\"input\" fieldtype=\"11\" value=\"Open\" required=\"required\" />", html);
            Assert.Contains("maxlength=\"80\"", html);
            Assert.Contains("value=\"01/05/2024\"", html);
            Assert.Contains("disabled=\"disabled\"", html);
            // Score, having no published field, renders as a read-only span holding both the raw
            // and the encoded formatted value.
            Assert.Contains("<span id=\"score_3\" value=\"£1\">&#163;1</span>", html);

            // With no records the grid still renders one empty editor row numbered 1, including a
            // date input for the due column.
            var blank = EditableGridRenderer.RenderGrid(columns, new List<BusinessData>(), new List<PublishedBusinessObjectField> { text, due }, User, security, "task");
            Assert.Contains("<tr rowno=\"1\" dirty=\"false\" bo=\"task\"><td lname=\"name\"><input ", blank);
            Assert.Contains("id=\"due_1\" class=\"form-control input-date\"", blank);
        }

        #endregion
    }
}
