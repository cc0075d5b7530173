/*
 * Tests the query model and the condition-builder conversions. They build, serialize and read back
 * DataQuery, BulkUpdateQuery and BulkDeleteQuery XML, and check how Condition stores operators and
 * values, how relative-date bounds come out under a pinned clock, and how ConditionValue shapes
 * parameter values. They also check how ConditionBuilderHelper maps field types to operators and
 * turns builder rules into queries and saved views and back. Manager interfaces are supplied by
 * Fake<T>, which routes every call to a lambda keyed on the member name, and Platform wires these
 * into one IPlatformManager; internal SDK entry points are reached through reflection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Helpers;
using TorroVo.Sdk.ConditionBuilder;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    /// <summary>
    /// xUnit does not run test classes of one named collection in parallel, so classes sharing this
    /// name never see each other's DateHelper.UtcNow override from At.
    /// </summary>
    [Collection("DateHelper.UtcNow")]
    public class QueryTests
    {
        /// <summary>A manager interface handed in by the caller: each call goes to the given function.</summary>
        internal sealed class Fake<T> : RealProxy
        {
            /// <summary>
            /// Receives the called member's name and its input arguments, and returns the call's
            /// result.
            /// </summary>
            private readonly Func<string, object[], object> _call;
            private Fake(Func<string, object[], object> call) : base(typeof(T)) { _call = call; }
            /// <summary>
            /// GetTransparentProxy yields an object that implements T; every member called on it
            /// ends in Invoke, property getters included, under names such as get_UserSetting.
            /// </summary>
            public static T Of(Func<string, object[], object> call) => (T)new Fake<T>(call).GetTransparentProxy();
            public override IMessage Invoke(IMessage msg)
            {
                var c = (IMethodCallMessage)msg;
                // The lambda's return value becomes the call's result; no out arguments are passed
                // back, hence null and zero.
                return new ReturnMessage(_call(c.MethodName, c.InArgs), null, 0, c.LogicalCallContext, c);
            }
        }

        /// <summary>
        /// Only the culture varies between tests; the zone is always UTC and each call makes a new
        /// user id.
        /// </summary>
        private static UserSetting User(string culture = "en-GB") => new UserSetting { CultureName = culture, TimeZoneId = "UTC", UserId = Guid.NewGuid() };

        #region DataQuery

        [Fact]
        public void DataQueryBuildsSerializesAndReadsBack()
        {
            // Paging is set here to check that it survives Clone.
            var q = new DataQuery("person", "firstname", "lastname") { PrimaryKeyName = "personid", RecordsPerPage = 25, PageNumber = 2 };
            // "owner_team" is the alias that the related field and the OR condition below refer
            // to.
            q.AddThisTableRelationship("team", "teamid", "ownerid", JoinOperator.LeftJoin, "owner_team");
            q.AddRelatedTableField("owner_team", "name", "teamname");
            // Adding "LASTNAME" in upper case adds no field: the clone lists only firstname,
            // lastname and teamname.
            q.AddThisTableField("LASTNAME");
            q.AddThisTableCondition("age", ConditionOperatorType.GreaterThan, 30);
            // An array value becomes a multi-value condition, read back as 1 and 2.
            q.AddThisTableCondition("status", ConditionOperatorType.In, new[] { 1, 2 });
            q.AddThisTableCondition("starttime", ConditionOperatorType.GreaterThan, new TimeSpan(9, 30, 0));
            // AddFilter nests an OR group under the root filter; its conditions end up in
            // Filter.Filters[0].
            var or = q.Filter.AddFilter(LogicalOperator.Or);
            or.AddCondition("owner_team", "name", ConditionOperatorType.StartsWith, "Ops");
            or.AddCondition("person", "email", ConditionOperatorType.IsNull);
            q.AddThisTableOrder("lastname", SortOrder.Descending);

            var xml = q.Serialize();
            // Serialized aliases and field names are upper-cased, and the int value is written
            // together with its database type.
            Assert.Contains("<Condition TableAlias=\"PERSON\" Field=\"AGE\" Operator=\"GreaterThan\" ValueType=\"SingleValue\">", xml);
            Assert.Contains("<ConditionValue DbType=\"Int\" IntValue=\"30\" />", xml);
            // A null check is written without a value.
            Assert.Contains("Operator=\"Null\" ValueType=\"None\"", xml);
            Assert.DoesNotContain("AllFields", xml);

            // The clone is checked member by member against what was built: field aliases,
            // relationship, multi-value, time value, nested string, order and paging.
            var back = q.Clone();
            Assert.Equal(new[] { "firstname", "lastname", "teamname" }, back.Fields.Select(x => x.FieldAlias));
            Assert.Equal("team", back.Relationships.Single().RightTableName);
            Assert.Equal(new[] { 1, 2 }, back.Filter.Conditions[1].ConditionValues.Select(x => x.IntValue));
            Assert.Equal(new TimeSpan(9, 30, 0), back.Filter.Conditions[2].ConditionValue.TimeValue);
            Assert.Equal("Ops", back.Filter.Filters[0].Conditions[0].ConditionValue.StringValue);
            Assert.Equal(SortOrder.Descending, back.Orders.Single().SortOrder);
            Assert.Equal(25, back.RecordsPerPage);
        }

        [Fact]
        public void DeserializeFillsEveryAliasTheSenderLeftOut()
        {
            // The XML leaves out every TableAlias and uses the operator names IsEqual and
            // IsNotBlank. Deserialize fills each missing alias from the table name at every depth,
            // including a condition two filters deep, the orders and the groups.
            var q = DataQuery.Deserialize("<DataQuery TableName=\"person\"><Fields><DataField Name=\"firstname\" /></Fields>"
                + "<Relationships><DataRelationship RightTableName=\"team\"><DataRelationshipJoins><DataRelationshipJoin TableAlias=\"person\" TableFieldName=\"ownerid\" RightTableFieldName=\"teamid\" ValueType=\"Field\" /></DataRelationshipJoins></DataRelationship></Relationships>"
                + "<Filter><Filters><DataFilter FilterType=\"Or\"><Filters><DataFilter><Conditions><Condition Field=\"AGE\" Operator=\"IsEqual\" ValueType=\"SingleValue\"><ConditionValue DbType=\"Int\" IntValue=\"3\" /></Condition></Conditions></DataFilter></Filters></DataFilter></Filters>"
                + "<Conditions><Condition Field=\"NAME\" Operator=\"IsNotBlank\" ValueType=\"None\" /></Conditions></Filter>"
                + "<Orders><OrderBy FieldName=\"lastname\" /></Orders><Groups><GroupBy FieldName=\"age\" /></Groups></DataQuery>");

            Assert.Equal("person", q.TableAlias);
            Assert.Equal(("person", "firstname"), (q.Fields[0].TableAlias, q.Fields[0].FieldAlias));
            Assert.Equal("team", q.Relationships[0].RightTableAlias);
            var deep = q.Filter.Filters[0].Filters[0].Conditions[0];
            Assert.Equal(("person", ConditionOperatorType.Equal), (deep.TableAlias, deep.Operator));
            Assert.Equal(("person", ConditionOperatorType.NotNull), (q.Filter.Conditions[0].TableAlias, q.Filter.Conditions[0].Operator));
            Assert.Equal("person", q.Orders[0].TableAlias);
            Assert.Equal("person", q.Groups[0].TableAlias);
            // Alias names read in come back out under the member's own name.
            Assert.Contains("Operator=\"Equal\"", q.Serialize());
        }

        /// <summary>
        /// Each row gives the constructor operator, value, stored operator and value kind. Equal
        /// with a null value becomes Null with no value, In with a single 5 is still multi-valued,
        /// and Any keeps no value even when one is given.
        /// </summary>
        [Theory]
        [InlineData(ConditionOperatorType.Equal, null, ConditionOperatorType.Null, ConditionValueType.None)]
        [InlineData(ConditionOperatorType.IsNotNull, null, ConditionOperatorType.NotNull, ConditionValueType.None)]
        [InlineData(ConditionOperatorType.In, 5, ConditionOperatorType.In, ConditionValueType.MultipleValues)]
        [InlineData(ConditionOperatorType.Any, 5, ConditionOperatorType.Any, ConditionValueType.None)]
        [InlineData(ConditionOperatorType.LessThan, 5, ConditionOperatorType.LessThan, ConditionValueType.SingleValue)]
        public void ConditionValueKindFollowsOperatorAndValue(ConditionOperatorType op, object value, ConditionOperatorType stored, ConditionValueType kind)
        {
            var c = new Condition("p", "age", op, value);
            Assert.Equal((stored, kind), (c.Operator, c.ValueType));
            // Table alias and field are upper-cased, so "p" becomes "P".
            Assert.Equal(("P", "AGE"), (c.TableAlias, c.Field));
        }

        /// <summary>
        /// Given an array, LastXDays keeps only its first element, 7, and NextXDays with "abc"
        /// keeps nothing readable, since the expected first value is null. Equal keeps "a" as a
        /// single value, while Between keeps both as multiple values.
        /// </summary>
        [Theory]
        [InlineData(ConditionOperatorType.LastXDays, new[] { "7", "9" }, ConditionValueType.SingleValue, 7)]
        [InlineData(ConditionOperatorType.NextXDays, new[] { "abc" }, ConditionValueType.SingleValue, null)]
        [InlineData(ConditionOperatorType.Equal, new[] { "a", "b" }, ConditionValueType.SingleValue, "a")]
        [InlineData(ConditionOperatorType.Between, new[] { "a", "b" }, ConditionValueType.MultipleValues, "a")]
        public void ArrayConditionsKeepWhatTheOperatorTakes(ConditionOperatorType op, string[] values, ConditionValueType kind, object first)
        {
            var c = new Condition("p", "f", op, values);
            Assert.Equal(kind, c.ValueType);
            // Reads the single value if there is one, otherwise the first multi-value, and
            // compares them as text so that int and string expectations share one parameter.
            Assert.Equal(first?.ToString(), (c.ConditionValue ?? c.ConditionValues?.FirstOrDefault())?.ToString());
        }

        [Fact]
        public void ValidateRejectsAnEmptyInListAndAFieldConditionWithoutField()
        {
            var q = new DataQuery("p", "a");
            // An In condition with an empty array is accepted when added; Validate on the filter
            // is what throws.
            q.AddThisTableCondition("b", ConditionOperatorType.In, new int[0]);
            Assert.Throws<TorroVoException>(() => q.Filter.Validate());

            // A field-to-field condition whose right field name is empty fails its own Validate.
            var c = new Condition("p", "a", ConditionOperatorType.Equal, "p", "b") { RightValueField = "" };
            Assert.Throws<TorroVoException>(() => c.Validate());
        }

        [Fact]
        public void OverlapFilterMakesStrictBoundsWhenSameValuesAreExcluded()
        {
            var q = new DataQuery("shift", "start");
            // Start is 1 Jan 2024 with no end, and the final true asks for equal values to be
            // excluded; the OR group that comes back has three branches.
            var or = q.AppendOverlappingValueFilter<DateTime?>(q.Filter, "s", new DateTime(2024, 1, 1), null, "start", "end", true);

            Assert.Equal(3, or.Filters.Count);
            // With exclusion the bounds are strict, LessThan and GreaterThan, and the third branch
            // matches a null field.
            Assert.Equal(ConditionOperatorType.LessThan, or.Filters[0].Conditions[0].Operator);
            Assert.Equal(ConditionOperatorType.GreaterThan, or.Filters[0].Filters[0].Conditions[1].Operator);
            Assert.Equal(ConditionOperatorType.Null, or.Filters[2].Conditions[0].Operator);
        }

        #endregion

        #region Bulk queries

        [Fact]
        public void BulkUpdateQueryCarriesValuesFilterAndSelectQuery()
        {
            var q = new BulkUpdateQuery("person", "personid");
            // Values are set by field name; the indexer ignores case, so reading "STATUS" gives
            // back 2.
            q["Status"] = 2;
            // A "_cwname" entry is stored as a value too, yet ToDataQuery selects only status and
            // the primary key.
            q["ownerid_cwname"] = "Team A";
            q.AddThisTableCondition("age", ConditionOperatorType.GreaterEqual, 18);
            q.AddThisTableRelationship("team", "teamid", "ownerid", JoinOperator.InnerJoin, "t", false);

            Assert.Equal(2, q["STATUS"]);
            var select = q.ToDataQuery();
            Assert.Equal(new[] { "status", "personid" }, select.Fields.Select(x => x.Name));
            // The select query holds the bulk query's filter instance itself, so a condition added
            // to one shows in the other.
            Assert.Same(q.Filter, select.Filter);

            // After an XML round trip the condition keeps its upper-cased alias and int value, the
            // relationship keeps its alias, and the indexer is still case-insensitive.
            var back = BulkUpdateQuery.Deserialize(q.Serialize());
            Assert.Equal(("PERSON", 18), (back.Filter.Conditions[0].TableAlias, back.Filter.Conditions[0].ConditionValue.IntValue));
            Assert.Equal("t", back.Relationships[0].RightTableAlias);
            back["Status"] = 3;
            Assert.Equal(3, back["status"]);
        }

        [Fact]
        public void BulkDeleteQueryFromOlderSendersGetsTheTableAliasEverywhere()
        {
            var q = new BulkDeleteQuery("person", "personid");
            q.AddThisTableCondition("inactive", ConditionOperatorType.Equal, true);
            var xml = q.Serialize();
            // A boolean value is written with the Bit type.
            Assert.Contains("<ConditionValue DbType=\"Bit\" BoolValue=\"true\" />", xml);

            // XML with no TableAlias anywhere and the operator name "Less" reads back as alias
            // "person" and LessThan.
            var old = BulkDeleteQuery.Deserialize("<BulkDeleteQuery TableName=\"person\" PrimaryKeyName=\"personid\"><Filter><Filters><DataFilter><Conditions>"
                + "<Condition Field=\"AGE\" Operator=\"Less\" ValueType=\"SingleValue\"><ConditionValue DbType=\"Int\" IntValue=\"3\" /></Condition></Conditions></DataFilter></Filters></Filter></BulkDeleteQuery>");
            Assert.Equal("person", old.TableAlias);
            Assert.Equal(("person", ConditionOperatorType.LessThan), (old.Filter.Filters[0].Conditions[0].TableAlias, old.Filter.Filters[0].Conditions[0].Operator));
        }

        #endregion

        #region Relative dates

        /// <summary>
        /// Pins DateHelper.UtcNow, as UTC kind, for the action only; the finally block brings back
        /// the real clock even when an assertion throws, so later tests are unaffected.
        /// </summary>
        private static void At(DateTime utcNow, Action test)
        {
            DateHelper.UtcNow = DateTime.SpecifyKind(utcNow, DateTimeKind.Utc);
            // The setter takes no null, so the real clock is given back through its field.
            try { test(); } finally { typeof(DateHelper).GetField("_utcNowValue", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null); }
        }

        /// <summary>
        /// 31 Dec 2024 tests the year edge: last month is 1 to 30 Nov 2024 and next month is 1 to
        /// 31 Jan 2025.
        /// </summary>
        [Theory]
        [InlineData("2024-12-31", "2024-11-01", "2024-11-30", "2025-01-01", "2025-01-31")]
        public void MonthBoundsCoverWholeNeighbouringMonths(string today, string lastStart, string lastEnd, string nextStart, string nextEnd)
        {
            var c = new Condition("p", "dob", ConditionOperatorType.LastMonth) { FieldType = BusinessObjectFieldType.Date };
            At(DateTime.Parse(today, CultureInfo.InvariantCulture).AddHours(12), () =>
            {
                Assert.Equal(DateTime.Parse(lastStart, CultureInfo.InvariantCulture), c.GetLastMonthStartDateTime(TimeZoneInfo.Utc));
                Assert.Equal(DateTime.Parse(lastEnd, CultureInfo.InvariantCulture), c.GetLastMonthEndDateTime(TimeZoneInfo.Utc));
                Assert.Equal(DateTime.Parse(nextStart, CultureInfo.InvariantCulture), c.GetNextMonthStartDateTime(TimeZoneInfo.Utc));
                Assert.Equal(DateTime.Parse(nextEnd, CultureInfo.InvariantCulture), c.GetNextMonthEndDateTime(TimeZoneInfo.Utc));
            });
        }

        [Fact]
        public void OffsetFieldBoundsAreTheUsersLocalDayInUtc()
        {
            // A custom zone with a fixed offset and no adjustment rules has no daylight saving, so
            // every offset below is exactly nine hours.
            var tokyo = TimeZoneInfo.CreateCustomTimeZone("UTC+9", TimeSpan.FromHours(9), "UTC+9", "UTC+9");
            var c = new Condition("p", "seen", ConditionOperatorType.ThisWeek) { FieldType = BusinessObjectFieldType.DateTimeOffset };
            // Sunday 16:00 UTC is already Monday in UTC+9, the first day of the next week.
            At(new DateTime(2024, 6, 30, 16, 0, 0), () =>
            {
                // For an offset field the bounds are local-day edges given in UTC. Monday 1 July
                // 00:00 in UTC+9 is 30 June 15:00 UTC, Sunday 7 July 23:59:59 is 7 July 14:59:59
                // UTC, and 23:59:59 local on 30 June and 31 Dec is 14:59:59 UTC on those days.
                Assert.Equal(new DateTime(2024, 6, 30, 15, 0, 0), c.GetThisWeekStartDateTime(tokyo));
                Assert.Equal(new DateTime(2024, 7, 7, 14, 59, 59), c.GetThisWeekEndDateTime(tokyo));
                Assert.Equal(new DateTime(2024, 6, 30, 14, 59, 59), c.GetLastMonthEndDateTime(tokyo));
                Assert.Equal(new DateTime(2024, 12, 31, 14, 59, 59), c.GetThisYearEndDateTime(tokyo));
                // For this field type GetUtcOrLocalDate gives the UTC date, 30 June.
                Assert.Equal(new DateTime(2024, 6, 30), c.GetUtcOrLocalDate(tokyo));
            });
            // Switching the same condition to a Date field turns the bounds into plain local
            // dates.
            c.FieldType = BusinessObjectFieldType.Date;
            At(new DateTime(2024, 6, 30, 16, 0, 0), () =>
            {
                // The week ends 7 July, last week starts Monday 24 June, last year starts 1 Jan
                // 2023, and the local date is 1 July.
                Assert.Equal(new DateTime(2024, 7, 7), c.GetThisWeekEndDateTime(tokyo));
                Assert.Equal(new DateTime(2024, 6, 24), c.GetLastWeekStartDateTime(tokyo));
                Assert.Equal(new DateTime(2023, 1, 1), c.GetLastYearStartDateTime(tokyo));
                Assert.Equal(new DateTime(2024, 7, 1), c.GetUtcOrLocalDate(tokyo));
            });
        }

        /// <summary>
        /// Each row gives the operator, the text value and the value sent. Equality operators trim,
        /// StartsWith and EndsWith add % on one side, and Like wraps the value and turns each *
        /// into %, so "a*b" becomes "%a%b%". In leaves the value untouched, spaces included.
        /// </summary>
        [Theory]
        [InlineData(ConditionOperatorType.IsEqual, " x ", "x")]
        [InlineData(ConditionOperatorType.NotEqual, " x ", "x")]
        [InlineData(ConditionOperatorType.StartsWith, "ab", "ab%")]
        [InlineData(ConditionOperatorType.EndsWith, "ab", "%ab")]
        [InlineData(ConditionOperatorType.Like, "a*b", "%a%b%")]
        [InlineData(ConditionOperatorType.LikeStart, "ab", "ab%")]
        [InlineData(ConditionOperatorType.In, " x ", " x ")]
        public void OperatorShapesTheParameterValue(ConditionOperatorType op, string value, string sent)
        {
            Assert.Equal(sent, GetValue(new ConditionValue(value), op, BusinessObjectFieldType.Text));
        }

        [Fact]
        public void DateValuesOfDateFieldsAreSentInUtc()
        {
            var plus2 = TimeZoneInfo.CreateCustomTimeZone("UTC+2", TimeSpan.FromHours(2), "UTC+2", "UTC+2");
            var local = new DateTime(2024, 3, 5, 0, 0, 0);
            // For a Date field, local midnight on 5 March in UTC+2 is sent as 4 March 22:00 UTC; a
            // DateTime field value is sent unchanged.
            Assert.Equal(new DateTime(2024, 3, 4, 22, 0, 0), GetValue(new ConditionValue(local), ConditionOperatorType.GreaterThanOrEqual, BusinessObjectFieldType.Date, plus2));
            Assert.Equal(local, GetValue(new ConditionValue(local), ConditionOperatorType.GreaterThanOrEqual, BusinessObjectFieldType.DateTime, plus2));
            // The expected value is the next UTC day, not the given date; this line reads the real
            // clock, as it runs outside At.
            Assert.Equal(DateTime.UtcNow.Date.AddDays(1), GetValue(new ConditionValue(local), ConditionOperatorType.CurrentEndDateTimeWithTime, BusinessObjectFieldType.Date, plus2));
        }

        /// <summary>ConditionValue.GetValue is the server's entry point (internal to the SDK).</summary>
        private static object GetValue(ConditionValue value, ConditionOperatorType op, BusinessObjectFieldType type, TimeZoneInfo zone = null)
        {
            // Reflection finds the non-public instance method by name; the arguments are the
            // operator, the zone (UTC when none is given) and the field type.
            return typeof(ConditionValue).GetMethod("GetValue", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, new object[] { op, zone ?? TimeZoneInfo.Utc, type });
        }

        #endregion

        #region Condition-builder fields and operators

        /// <summary>
        /// Every field is searchable and gets an option set id; the label is the upper-cased name.
        /// </summary>
        private static PublishedBusinessObjectField Published(string name, BusinessObjectFieldType type, string reference = null, bool primaryKey = false) =>
            new PublishedBusinessObjectField
            {
                Label = name.ToUpper(),
                ReferenceBusinessObjectName = reference,
                Field = new BusinessObjectField { DataId = Guid.NewGuid(), Name = name, BusinessObjectFieldType = type, IsPrimaryKey = primaryKey, IsSearchable = true, OptionSetId = Guid.NewGuid() }
            };

        [Fact]
        public void BuilderFieldsDescribeEachFieldType()
        {
            // The output keeps input order, as the indexes below show.
            var fields = ConditionBuilderHelper.ConvertToConditionBuilderFields(new List<PublishedBusinessObjectField>
            {
                Published("name", BusinessObjectFieldType.SingleLineText),
                Published("dob", BusinessObjectFieldType.Date),
                Published("ownerid", BusinessObjectFieldType.Lookup, "systemuser"),
                Published("personid", BusinessObjectFieldType.Guid, null, true),
                Published("notes", BusinessObjectFieldType.MultilineText)
            }, "person", ConditionBuilderMode.AdvancedSearch, ConditionBuilderMode.AdvancedSearch);

            var name = fields[0];
            // Single-line text: type string, grouped under Fields, IsEqual by default, these seven
            // operators in this order, and a single-line input.
            Assert.Equal(("string", "Fields", "IsEqual"), (name.Type, name.OptGroup, name.DefaultOperator));
            Assert.Equal(new[] { "IsNotBlank", "IsBlank", "IsEqual", "IsNotEqual", "IsLike", "IsNotLike", "Within" }, name.Operators);
            Assert.Equal("CW.ConditionBuilderInputs.SingleLineInput", name.Input);
            Assert.Equal(("date", true), (fields[1].Type, fields[1].Data.IsDateTime));
            Assert.Contains("NextXDays", fields[1].Operators);
            Assert.Contains("CurrentWeek", fields[1].Operators);
            // For the lookup, the five operators after the first six are the current-user and
            // current-team ones.
            Assert.Equal(new[] { "CurrentUser", "NotCurrentUser", "CurrentUserAny", "NotCurrentUserAny", "CurrentTeam" }, fields[2].Operators.Skip(6).Take(5));
            Assert.Equal(("person", "ownerid"), (fields[2].Data.BusinessObjectName, fields[2].Data.MultiLookupFieldName));
            // The primary key field is edited through the lookup getter against its own object,
            // person.
            Assert.Equal("CW.ConditionBuilderInputs.LookupGetter", fields[3].ValueGetter);
            Assert.Equal("person", fields[3].Data.BusinessObjectName);
            // Multiline text defaults to IsNotBlank.
            Assert.Equal("IsNotBlank", fields[4].DefaultOperator);
        }

        /// <summary>
        /// Each row gives field type, mode and the exact comma-joined list, so order counts as well
        /// as membership. Decimal in data-view conditions starts with IsEqual, time in workflows
        /// with IsNotBlank, images allow only the blank checks and passwords allow none.
        /// </summary>
        [Theory]
        [InlineData(BusinessObjectFieldType.Decimal, ConditionBuilderMode.DataViewCondition, "IsEqual,IsNotEqual,IsNotBlank,IsBlank,Between,NotBetween,GreaterThanOrEqual,GreaterThan,LessThanOrEqual,LessThan")]
        [InlineData(BusinessObjectFieldType.Time, ConditionBuilderMode.Workflow, "IsNotBlank,IsBlank,IsEqual,IsNotEqual,GreaterThan,GreaterThanOrEqual,LessThan,LessThanOrEqual")]
        [InlineData(BusinessObjectFieldType.Image, ConditionBuilderMode.Workflow, "IsNotBlank,IsBlank")]
        [InlineData(BusinessObjectFieldType.Password, ConditionBuilderMode.Workflow, "")]
        public void OperatorListsNameEveryOperatorOnce(BusinessObjectFieldType type, ConditionBuilderMode mode, string expected)
        {
            var operators = ConditionBuilderHelper.GetOperatorsByFieldType(type, mode);
            Assert.Equal(expected, string.Join(",", operators));
        }

        [Fact]
        public void EveryListedOperatorNameReadsBackAsTheOperatorMeant()
        {
            var field = new BusinessObjectField { BusinessObjectFieldType = BusinessObjectFieldType.DateTime };
            // No referenced object is given, so only the field type and the mode decide the list.
            var names = ConditionBuilderHelper.GetOperatorsPropertyFromField(field, null, ConditionBuilderMode.AdvancedSearch);
            // Each name is parsed back with Enum.Parse; the distinct count must equal the name
            // count, so no two names map to one operator.
            var values = names.Select(x => (ConditionOperatorType)Enum.Parse(typeof(ConditionOperatorType), x)).ToArray();
            Assert.Equal(names.Length, values.Distinct().Count());
            // Compared as ints: IsNotBlank, IsBlank and IsEqual parse to the values of NotNull,
            // Null and Equal.
            Assert.Equal(new[] { ConditionOperatorType.NotNull, ConditionOperatorType.Null, ConditionOperatorType.Equal }.Cast<int>(), values.Take(3).Cast<int>());
            Assert.Contains(ConditionOperatorType.ThisWeek, values);
            Assert.Contains(ConditionOperatorType.NextNDays, values);

            // Operators the server describes get the same names as the field lists.
            var defs = ConditionBuilderHelper.ConvertToConditionBuilderOperator(new List<ConditionOperatorMetadata>
            {
                new ConditionOperatorMetadata { Operator = "equals", Code = (int)ConditionOperatorType.Equal, ValidForText = true },
                new ConditionOperatorMetadata { Operator = "between", Code = (int)ConditionOperatorType.Between, ValidForDate = true, ValidForNumeric = true }
            });
            // The output is not in input order, as Between comes first. It takes two inputs and
            // applies to dates and numbers, from its ValidFor flags, while equals becomes IsEqual
            // with one input for strings.
            Assert.Equal(("Between", 2, "datetime,number"), (defs[0].Type, defs[0].NbInputs, string.Join(",", defs[0].ApplyTo)));
            Assert.Equal(("IsEqual", 1, "string"), (defs[1].Type, defs[1].NbInputs, string.Join(",", defs[1].ApplyTo)));
        }

        /// <summary>
        /// The first six operators of an owner field are skipped and the rest compared. A team
        /// reference adds three team operators in business rules and a provider adds three in
        /// advanced search, while a business unit in business rules and a team in workflows add
        /// none.
        /// </summary>
        [Theory]
        [InlineData("team", ConditionBuilderMode.BusinessRules, "CurrentTeam,NotCurrentTeam,CurrentTeamAny")]
        [InlineData("businessunit", ConditionBuilderMode.BusinessRules, "")]
        [InlineData("provider", ConditionBuilderMode.AdvancedSearch, "EqualToOrDescendant,InContactList,NotInContactList")]
        [InlineData("team", ConditionBuilderMode.Workflow, "")]
        public void ContextOperatorsFollowTheReferencedObject(string reference, ConditionBuilderMode mode, string added)
        {
            var owner = new BusinessObjectField { BusinessObjectFieldType = BusinessObjectFieldType.Owner };
            var names = ConditionBuilderHelper.GetOperatorsPropertyFromField(owner, reference, mode);
            Assert.Equal(added, string.Join(",", names.Skip(6)));
        }

        /// <summary>
        /// CurrentWeek takes no input, NotBetween takes two, NotIn takes one multi-valued input and
        /// NextNDays one single input.
        /// </summary>
        [Theory]
        [InlineData(ConditionOperatorType.CurrentWeek, 0, false)]
        [InlineData(ConditionOperatorType.NotBetween, 2, false)]
        [InlineData(ConditionOperatorType.NotIn, 1, true)]
        [InlineData(ConditionOperatorType.NextNDays, 1, false)]
        public void InputCountAndMultipleFollowTheOperator(ConditionOperatorType op, int inputs, bool multiple)
        {
            Assert.Equal((inputs, multiple), (ConditionBuilderHelper.GetNbInputsPropertyValueFromOperatorType(op), ConditionBuilderHelper.GetMultiplePropertyValueFromOperatorType(op)));
        }

        #endregion

        #region Rules to and from DataQuery / saved views

        /// <summary>
        /// Rules name fields by DataId, which the Platform field fake must hold; user-defined
        /// filters carry the field's Id instead.
        /// </summary>
        private static readonly Guid PersonId = Guid.NewGuid();
        private static readonly BusinessObjectField Name = new BusinessObjectField { DataId = Guid.NewGuid(), Id = Guid.NewGuid(), Name = "name", BusinessObjectFieldType = BusinessObjectFieldType.SingleLineText, IsSearchable = true };
        private static readonly BusinessObjectField Dob = new BusinessObjectField { DataId = Guid.NewGuid(), Id = Guid.NewGuid(), Name = "dob", BusinessObjectFieldType = BusinessObjectFieldType.Date, IsSearchable = true };
        private static readonly BusinessObjectField Owner = new BusinessObjectField { DataId = Guid.NewGuid(), Id = Guid.NewGuid(), Name = "ownerid", BusinessObjectFieldType = BusinessObjectFieldType.Lookup, IsSearchable = true };
        private static readonly BusinessObjectField Score = new BusinessObjectField { DataId = Guid.NewGuid(), Id = Guid.NewGuid(), Name = "score", BusinessObjectFieldType = BusinessObjectFieldType.Decimal, IsSearchable = true };

        /// <summary>
        /// The object fake returns the bare object for GetById and a published object named
        /// "Person" for any other call. The field fake answers every call with the four fields. The
        /// metadata fake returns the object fake for its BusinessObjectManager getter and the field
        /// fake otherwise, and the platform returns the user for its UserSetting getter and the
        /// metadata fake for anything else.
        /// </summary>
        private static IPlatformManager Platform(IUserSetting user)
        {
            var person = new BusinessObject { DataId = PersonId, Name = "person", PrimaryKeyFieldName = "personid" };
            var objects = Fake<IBusinessObjectManager>.Of((m, a) => m == "GetById" ? person : (object)new PublishedBusinessObject { BusinessObject = person, SingularName = "Person" });
            var fields = Fake<IBusinessObjectFieldManager>.Of((m, a) => new List<BusinessObjectField> { Name, Dob, Owner, Score });
            var metadata = Fake<IBusinessMetadataManager>.Of((m, a) => m == "get_BusinessObjectManager" ? (object)objects : fields);
            return Fake<IPlatformManager>.Of((m, a) => m == "get_UserSetting" ? (object)user : metadata);
        }

        /// <summary>
        /// The rule's id and field are both the field's DataId as text, and each value string
        /// becomes one rule value.
        /// </summary>
        private static ConditionBuilderRule Rule(BusinessObjectField field, string op, params string[] values) =>
            new ConditionBuilderRule { Id = field.DataId.ToString(), Field = field.DataId.ToString(), Operator = op, Value = values.Select(x => new ConditionBuilderRuleValue { Value = x }).ToArray() };

        /// <summary>
        /// Wraps the rules in one top-level AND group on the person object, with no related
        /// objects.
        /// </summary>
        private static ConditionBuilderQueryWrapper Wrapper(params ConditionBuilderRule[] rules) => new ConditionBuilderQueryWrapper
        {
            QueryName = "Adults",
            DataQuery = new ConditionBuilderQuery
            {
                BusinessObjectId = PersonId,
                RelatedBusinessObjects = new ConditionBuilderQuery[0],
                Rules = new ConditionBuilderRule { Condition = "AND", Rules = rules }
            }
        };

        [Fact]
        public void RulesBecomeADataQueryAndComeBackFromTheSavedView()
        {
            var user = User();
            var ownerId = Guid.NewGuid();
            // The third top-level entry is a nested group written with lowercase "or"; it is read
            // back as "OR".
            var wrapper = Wrapper(
                Rule(Name, "IsLike", "ann"),
                Rule(Dob, "LastXDays", "7"),
                new ConditionBuilderRule { Condition = "or", Rules = new[] { Rule(Owner, "IsEqual", ownerId.ToString()), Rule(Score, "GreaterThanOrEqual", "1.5"), Rule(Owner, "IsBlank") } });
            wrapper.QueryColumns = new[] { new ConditionBuilderQueryColumn { Id = Name.DataId, FieldName = "name", Width = 120, HeaderText = "Name" } };

            // The view holds query XML and layout XML, and both are read back below.
            var view = ConditionBuilderHelper.ConvertToUserDataView(Platform(user), wrapper);

            var query = DataQuery.Deserialize(view.DataQueryXml);
            Assert.Equal(("person", "PERSON"), (query.TableName, query.TableAlias));
            // The two top-level operators are compared as raw enum numbers; the OR group becomes
            // the single nested filter.
            Assert.Equal(new[] { 13, 25 }, query.Filter.Conditions.Select(x => (int)x.Operator));
            Assert.Equal(7, query.Filter.Conditions[1].ConditionValue.IntValue);
            var or = query.Filter.Filters.Single();
            Assert.Equal(LogicalOperator.Or, or.FilterType);
            // Values are typed by field: the owner Guid, the decimal 1.5, and IsBlank as a Null
            // condition with no value.
            Assert.Equal(ownerId, or.Conditions[0].ConditionValue.GuidValue);
            Assert.Equal(1.5m, or.Conditions[1].ConditionValue.DecimalValue);
            Assert.Equal(ConditionOperatorType.Null, or.Conditions[2].Operator);
            Assert.Equal("name", DataViewLayout.Deserialize(view.LayoutXml).Columns.Single().Name);

            // Reading the view back rebuilds the rule tree with the operator names used when
            // saving, and writes the decimal as "1.5".
            var read = ReadBack(Platform(user), new DataView { BusinessObjectId = PersonId, DataQueryXml = view.DataQueryXml }).DataQuery.Rules;
            Assert.Equal(new[] { "IsLike", "LastXDays" }, read.Rules.Take(2).Select(x => x.Operator));
            Assert.Equal(new[] { "ann", "7" }, read.Rules.Take(2).Select(x => x.Value[0].Value));
            Assert.Equal(("OR", "IsEqual", "GreaterThanOrEqual", "IsBlank"), (read.Rules[2].Condition, read.Rules[2].Rules[0].Operator, read.Rules[2].Rules[1].Operator, read.Rules[2].Rules[2].Operator));
            Assert.Equal("1.5", read.Rules[2].Rules[1].Value[0].Value);
        }

        /// <summary>ConditionBuilderHelper.ConvertDataViewToQueryWrapper is the server's entry point (internal to the SDK).</summary>
        private static ConditionBuilderQueryWrapper ReadBack(IPlatformManager platform, DataView view) =>
            (ConditionBuilderQueryWrapper)typeof(ConditionBuilderHelper).GetMethod("ConvertDataViewToQueryWrapper", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IPlatformManager), typeof(DataView) }, null)
                .Invoke(null, new object[] { platform, view });

        /// <summary>
        /// en-GB reads "01/02/2024" day-first, so the stored date falls in February.
        /// </summary>
        [Theory]
        [InlineData("en-GB", "01/02/2024", 2)]
        public void DateRuleValuesAreReadInTheUsersCulture(string culture, string text, int month)
        {
            var query = ConditionBuilderHelper.ConvertToDataQuery(Platform(User(culture)), Wrapper(Rule(Dob, "GreaterThan", text)));
            Assert.Equal(month, query.Filter.Conditions[0].ConditionValue.DateTimeValue.Month);
        }

        [Fact]
        public void UserDefinedRulesGetFilterIdsOnlyWhenTheViewAllowsThem()
        {
            // Only the first rule is marked user-defined and labelled; the wrapper's flag allows
            // user-defined values.
            var rule = Rule(Name, "IsEqual", "ann");
            rule.Data = new ConditionBuilderRuleData { UserDefined = true, Label = "Name is" };
            var wrapper = Wrapper(rule, Rule(Dob, "IsNotBlank"));
            wrapper.UserDefinedValues = true;

            var query = ConditionBuilderHelper.ConvertToDataQuery(Platform(User()), wrapper);

            // The marked rule adds one entry to the wrapper's UserDefinedFilters, keyed by the
            // field's Id with the operator read as Equal. That filter's id is written both to the
            // query condition and to the rule, while the unmarked rule's condition gets no rule
            // id.
            var filter = wrapper.UserDefinedFilters.Single();
            Assert.Equal((Name.Id.Value, ConditionOperatorType.Equal, "ann", "Name is"), (filter.BusinessObjectFieldId, filter.OperatorType, filter.FilterValue, filter.Label));
            Assert.Equal(filter.Id.ToString(), query.Filter.Conditions[0].RuleId);
            Assert.Equal(filter.Id.ToString(), rule.RuleId);
            Assert.Null(query.Filter.Conditions[1].RuleId);
        }

        /// <summary>
        /// An unknown operator name throws ArgumentException, and a date rule with the value "lots"
        /// throws TorroVoException.
        /// </summary>
        [Theory]
        [InlineData("NoSuchOperator", "1", typeof(ArgumentException))]
        [InlineData("GreaterThan", "lots", typeof(TorroVoException))]
        public void BadRulesAreRefused(string op, string value, Type error)
        {
            Assert.Throws(error, () => ConditionBuilderHelper.ConvertToDataQuery(Platform(User()), Wrapper(Rule(Dob, op, value))));
            var unknown = Rule(Score, "IsEqual", "1");
            // A rule naming a field id that the field fake does not hold is refused as well.
            unknown.Field = Guid.NewGuid().ToString();
            Assert.Throws<TorroVoException>(() => ConditionBuilderHelper.ConvertToDataQuery(Platform(User()), Wrapper(unknown)));
        }

        [Fact]
        public void CalculatedColumnsAreCheckedWhenTheLayoutIsBuilt()
        {
            // A calculated column keeps its expression, and the layout's relationship id comes
            // back null.
            var layout = ConditionBuilderHelper.ConvertToDataViewLayout(new[]
            {
                new ConditionBuilderQueryColumn { Id = Guid.NewGuid(), IsCalculated = true, Expression = "sum(a,b)", HeaderText = "Total", ParentId = Guid.Empty, RelationshipId = Guid.NewGuid() }
            });
            Assert.Equal(("sum(a,b)", null), (layout.Columns[0].Expression, layout.Columns[0].RelationshipId));
            // An expression with an unknown function throws as soon as the layout is built.
            Assert.Throws<TorroVoException>(() => ConditionBuilderHelper.ConvertToDataViewLayout(new[] { new ConditionBuilderQueryColumn { Id = Guid.NewGuid(), IsCalculated = true, Expression = "nope(a)" } }));
        }

        #endregion
    }
}
