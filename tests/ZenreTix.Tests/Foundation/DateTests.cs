/*
 * Pins down the expected results of the DateHelper static methods and the date, time-span and
 * string extensions, using xUnit facts and theories with fixed calendar inputs. Most inputs fall
 * in 2024, so February 29 and month ends are crossed. The helper Jan gives midnight dates in
 * January 2024, which lets period tests be written as day numbers. The helper D parses
 * invariant-culture text. The only shared state touched is the thread culture, which one test
 * swaps and restores, and the current time, which the relative-wording tests read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.SystemEntities;
using Xunit;

namespace ZenreTix.Tests.Foundation
{
    public class DateTests
    {
        /// <summary>
        /// Midnight on the given day of January 2024; the day must be 1 to 31 or the constructor
        /// throws.
        /// </summary>
        private static DateTime Jan(int day) => new DateTime(2024, 1, day);

        /// <summary>
        /// Invariant culture keeps strings such as "2024-01-01 10:04:59" parsing the same whatever
        /// culture the test thread has.
        /// </summary>
        private static DateTime D(string text) => DateTime.Parse(text, CultureInfo.InvariantCulture);

        [Fact]
        public void DateArithmeticAcrossALeapYearMonthEnd()
        {
            // 9:30 on Wednesday 31 January to 17:00 on Friday 1 March is 30 calendar days plus 7.5
            // hours, across a 29-day February.
            var start = new DateTime(2024, 1, 31, 9, 30, 0);
            var end = new DateTime(2024, 3, 1, 17, 0, 0);

            Assert.Equal(30, DateHelper.DaysBetween(start, end));
            // Months count the change of month number (3 - 1 = 2) even though only one month and a
            // day elapse; Weekday expects 4, the whole weeks in 30 days.
            Assert.Equal(2, DateHelper.DateDiff(DateInterval.Month, start, end));
            Assert.Equal(4, DateHelper.DateDiff(DateInterval.Weekday, start, end));
            // 720 hours plus 7.5 is 727.5, so whole hours are expected, cut off rather than
            // rounded.
            Assert.Equal(727, DateHelper.DateDiff(DateInterval.Hour, start, end));
            // Weeks run Monday to Sunday and keep the time of day: Wednesday 31 January maps to
            // Monday 29 January and Sunday 4 February, both at 9:30.
            Assert.Equal(new DateTime(2024, 1, 29, 9, 30, 0), DateHelper.GetWeekStartDate(start));
            Assert.Equal(new DateTime(2024, 2, 4, 9, 30, 0), DateHelper.GetWeekEndDate(start));
            // Both ends are included, so the leap day sits between the 28th and the 1st.
            Assert.Equal(new[] { 27, 28, 29, 1 }, DateHelper.DatesBetween(new DateTime(2024, 2, 27), new DateTime(2024, 3, 1)).Select(d => d.Day));
            // The shared span is 28 February to 5 March, counted inclusively: 28, 29 and 1 to 5
            // March make 7.
            Assert.Equal(7, DateHelper.GetOverlappingDays(new DateTime(2024, 2, 20), new DateTime(2024, 3, 5), new DateTime(2024, 2, 28), new DateTime(2024, 3, 10)));
            // Periods that do not meet give 0.
            Assert.Equal(0, DateHelper.GetOverlappingDays(Jan(1), Jan(5), Jan(6), Jan(9)));
        }

        [Theory]
        [InlineData(2024, 2, 29)]
        public void MonthEndsFollowLeapYearRules(int year, int month, int lastDay)
        {
            // A mid-month date with a time shows which calls keep the time of day: the DateHelper
            // methods do, while the GetLastDayOfMonth extension returns midnight.
            var date = new DateTime(year, month, 10, 8, 15, 0);
            Assert.Equal(new DateTime(year, month, lastDay, 8, 15, 0), DateHelper.GetLastDateOfMonth(date));
            Assert.Equal(new DateTime(year, month, lastDay), date.GetLastDayOfMonth());
            Assert.Equal(new DateTime(year, month, 1, 8, 15, 0), DateHelper.GetFirstDateOfMonth(date));
        }

        [Theory]
        [InlineData("2000-02-29", "2004-02-28", 3)]
        [InlineData("2000-02-29", "2004-02-29", 4)]
        [InlineData("2030-01-01", "2024-01-01", 0)]
        public void AgeCountsOnlyReachedBirthdays(string dob, string on, int age)
        {
            // The reference date comes first and the birth date second. A 29 February birthday
            // counts as reached only on 29 February 2004, not on 28 February. A birth date after
            // the reference date gives 0, not a negative age.
            Assert.Equal(age, DateHelper.CalculateAge(D(on), D(dob)));
        }

        [Theory]
        [InlineData("2020-03-15", "2021-03-10", 0, 11, 23)]
        [InlineData("2020-11-20", "2021-02-10", 0, 2, 21)]
        [InlineData("2024-01-31", "2024-03-01", 0, 1, 1)]
        [InlineData("2020-03-10", "2022-03-15", 2, 24, 5)]
        public void DateTimeDifferenceSplitsYearsMonthsAndDays(string start, string end, int years, int months, int days)
        {
            // Months is the total month count, not the remainder after years: 10 March 2020 to 15
            // March 2022 gives 2 years, 24 months and 5 days. Days are what is left after whole
            // months: 15 March 2020 plus 11 months is 15 February 2021, then 23 days to 10 March.
            var diff = DateHelper.GetDateTimeDifference(D(start), D(end), out var computedDays);
            Assert.Equal((years, months, days), (diff.Years, diff.Months, computedDays));
        }

        [Fact]
        public void DateTimeDifferenceOfABackwardRangeIsNull()
        {
            // An end before the start gives null and still sets the out value to 0.
            Assert.Null(DateHelper.GetDateTimeDifference(Jan(2), Jan(1), out var computedDays));
            Assert.Equal(0, computedDays);
        }

        [Theory]
        [InlineData(1, 10, 5, null, false, false, true)]   // existing runs open: new end reaches its start
        [InlineData(1, 5, 5, null, true, false, false)]    // ... touching its start only, same day excluded
        [InlineData(1, null, 5, null, false, false, true)] // both open
        [InlineData(11, null, 1, 10, false, false, false)] // new open-ended period after the existing one
        [InlineData(10, 20, 1, 10, false, false, true)]    // closed periods touching
        [InlineData(10, 20, 1, 10, false, true, false)]    // ... touching excluded
        [InlineData(1, 20, 5, 10, false, false, true)]     // new period covers the existing one
        [InlineData(11, 20, 1, 10, false, false, false)]
        public void OverlapRulesForOpenAndTouchingPeriods(int newStart, int? newEnd, int start, int? end, bool excludeSameDay, bool excludeSameTime, bool overlaps)
        {
            // The new period is passed first and the existing one second; a null end becomes an
            // open-ended period.
            Assert.Equal(overlaps, DateHelper.IsOverlappingDate(Jan(newStart), newEnd.HasValue ? Jan(newEnd.Value) : (DateTime?)null,
                Jan(start), end.HasValue ? Jan(end.Value) : (DateTime?)null, excludeSameDay, excludeSameTime));
        }

        [Theory]
        [InlineData(1, new[] { 1, 6 })]
        [InlineData(2, new[] { 8, 13 })]
        [InlineData(3, new[] { 15, 20 })]
        [InlineData(4, new[] { 22, 27 })]
        [InlineData(5, new[] { 27, 29 })]
        public void NthWeekdayOccurrencesInAMonth(int occurrence, int[] days)
        {
            // In May 2024 the 1st is a Wednesday, so Wednesdays fall on 1, 8, 15, 22 and 29 and
            // Mondays on 6, 13, 20 and 27; the 17th only picks the month.
            var weekdays = new List<DayOfWeek> { DayOfWeek.Wednesday, DayOfWeek.Monday };
            var may = new DateTime(2024, 5, 17);
            var result = occurrence == 1 ? DateHelper.GetMonthFirstOccurrenceDatesByDays(weekdays, may)
                : occurrence == 2 ? DateHelper.GetMonthSecondOccurrenceDatesByDays(weekdays, may)
                : occurrence == 3 ? DateHelper.GetMonthThirdOccurrenceDatesByDays(weekdays, may)
                : occurrence == 4 ? DateHelper.GetMonthFourthOccurrenceDatesByDays(weekdays, may)
                : DateHelper.GetMonthLastOccurrenceDatesByDays(weekdays, may);
            // Results are expected in date order rather than list order: the last occurrences are
            // Monday 27 before Wednesday 29, though Wednesday is listed first.
            Assert.Equal(days.Select(d => new DateTime(2024, 5, d)), result);
        }

        [Theory]
        [InlineData(5, DayOfWeek.Monday, false, 8)]
        [InlineData(5, DayOfWeek.Friday, false, 5)]
        [InlineData(5, DayOfWeek.Friday, true, 12)]
        public void NextWeekdayFromAFriday(int day, DayOfWeek weekday, bool excludeSameDay, int expected)
        {
            // 5 January 2024 is a Friday; asking for Friday returns that same day unless
            // excludeSameDay pushes it a week on, to the 12th.
            Assert.Equal(Jan(expected), DateHelper.GetNextWeekday(Jan(day), weekday, excludeSameDay));
        }

        [Theory]
        [InlineData("2019-03-05", null, "2025-03-05")]
        [InlineData("2019-01-05", null, "2025-01-05")]
        [InlineData("2019-12-25", null, "2024-12-25")]
        [InlineData("2019-12-25", "2024-06-30", null)]
        [InlineData("2020-02-29", null, "2025-02-28")]
        public void NextAnniversaryFromAStartDate(string date, string end, string expected)
        {
            // Attribute data cannot hold a DateTime?, so null strings map to no date.
            DateTime? Parse(string s) => s == null ? (DateTime?)null : D(s);
            // The reference date is 10 March 2024, after the 2024 anniversaries of 5 March and 5
            // January, so those move to 2025. 25 December is still ahead in 2024, unless the end
            // date of 30 June cuts it off and gives null. A 29 February start falls back to 28
            // February in 2025, a non-leap year.
            Assert.Equal(Parse(expected), DateHelper.GetNextCrossedDate(new DateTime(2024, 3, 10), Parse(end), D(date)));
        }

        [Theory]
        [InlineData("2024-01-01 10:04:59", "2024-01-01 10:04:01", false, 0)]
        [InlineData("2024-01-01 10:04:00", "2024-01-01 10:05:00", true, 0)]
        [InlineData("2024-01-01 10:03:00", "2024-01-01 10:05:00", true, -1)]
        public void ComparisonIgnoresSecondsAndOptionalMinute(string first, string second, bool oneMinuteRange, int expected)
        {
            // Seconds are dropped before comparing, so 10:04:59 equals 10:04:01. With
            // oneMinuteRange set, 10:04 and 10:05 still count as equal, but 10:03 against 10:05 is
            // two minutes apart and gives -1.
            Assert.Equal(expected, DateHelper.CompareDatesWithoutSeconds(D(first), D(second), oneMinuteRange));
        }

        [Fact]
        public void TimeZoneConversionsHonourKind()
        {
            // A fixed UTC+10 zone with no daylight saving makes the expected times plain sums:
            // 20:00 UTC on 29 February is 06:00 on 1 March.
            var zone = TimeZoneInfo.CreateCustomTimeZone("Test+10", TimeSpan.FromHours(10), "Test+10", "Test+10");
            var utc = new DateTime(2024, 2, 29, 20, 0, 0, DateTimeKind.Utc);
            var wall = new DateTime(2024, 3, 1, 6, 0, 0);

            Assert.Equal(wall, DateHelper.ConvertTimeFromUtc(utc, zone));
            // With checkKind off, an Unspecified value is converted as if it were UTC.
            Assert.Equal(wall, DateHelper.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Unspecified), zone, checkKind: false));
            // A Local-kind input is expected back still of Local kind.
            Assert.Equal(DateTimeKind.Local, DateHelper.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Local), zone).Kind);
            // A Local-kind wall time of 06:00 converts back to 20:00 UTC the day before.
            Assert.Equal(utc, DateHelper.ConvertTimeToUtc(DateTime.SpecifyKind(wall, DateTimeKind.Local), zone));
            // A UTC-kind value passes through unchanged, and a null zone returns the input as
            // given.
            Assert.Equal(utc, DateHelper.ConvertTimeToUtc(utc, zone));
            Assert.Equal(wall, DateHelper.ConvertTimeToUtc(wall, null));
        }

        [Fact]
        public void FormatsAndParsesDatesForDisplay()
        {
            var date = new DateTime(2024, 2, 29, 14, 5, 0);
            var gb = new CultureInfo("en-GB");

            Assert.Equal("29/02/2024", DateHelper.FormatDatebyCulture(date, gb));
            Assert.Equal("29/02/2024 14:05", DateHelper.FormatDateTimeByCulture(date, "en-GB"));
            // 1505 minutes is 1440 for one day plus 65, shown as 1h 5m.
            Assert.Equal("1d 1h 5m", DateHelper.FormatMinutes(1505));
            // RelativeDate reads the current time, so its input is built from DateTime.Now.
            Assert.Equal("10 minutes ago", DateHelper.RelativeDate(DateTime.Now.AddMinutes(-10)));
            // The twelve-hour text 09:30PM becomes 21:30 on the date.
            Assert.Equal(new DateTime(2024, 2, 29, 21, 30, 0), date.Date.AppendTime("09:30PM"));
            Assert.Equal("14:05", date.ToTimeString("HH:mm"));
            Assert.True(DateHelper.IsValidTimeByCulture("14:05", gb));
            // Rounding 14:05 up to a 15-minute step gives 14:15.
            Assert.Equal(new DateTime(2024, 2, 29, 14, 15, 0), DateHelper.RoundUp(date, TimeSpan.FromMinutes(15)));
        }

        [Fact]
        public void CultureFormatsUseTheGivenCultureNotTheThreadCulture()
        {
            // The thread culture is saved and restored in finally, so the German culture set below
            // cannot leak into later tests on the same thread. German formats use dots, so
            // slash-separated output shows that the given culture was used.
            var thread = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                var date = new DateTime(2024, 2, 9, 14, 5, 0);
                var us = new CultureInfo("en-US");

                Assert.Equal("2/9/2024", DateHelper.FormatDatebyCulture(date, us));
                Assert.Equal("2/9/2024 2:05 PM", DateHelper.FormatDateTimeByCulture(date, us));
                Assert.Equal("Fri 2/9/2024 2:05 PM", DateHelper.FormatDateTime(date, us));
                // A null culture name yields an empty string rather than a thread-culture format.
                Assert.Equal(string.Empty, DateHelper.FormatDateTimeByCulture(date, (string)null));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = thread;
            }
        }

        [Theory]
        [InlineData(-0.5, "less than a minute ago")]
        [InlineData(-60, "about an hour ago")]
        [InlineData(-300, "about 5 hours ago")]
        [InlineData(-1800, "a day ago")]
        [InlineData(-64800, "about a month ago")]
        [InlineData(-144000, "3 months ago")]
        [InlineData(-576000, "about a year ago")]
        [InlineData(-1152000, "2 years ago")]
        [InlineData(4380, "3 days from now")]
        public void RelativeDateWording(double minutes, string expected)
        {
            // Offsets are minutes from now: -1800 is 30 hours, -64800 is 45 days, -144000 is 100
            // days, -576000 is 400 days, -1152000 is 800 days, and +4380 is 73 hours ahead.
            Assert.Equal(expected, DateHelper.RelativeDate(DateTime.Now.AddMinutes(minutes)));
        }

        [Theory]
        [InlineData(-5, "0m")]
        [InlineData(60, "1h")]
        [InlineData(1441, "1d 1m")]
        public void MinutesFormatLeavesOutZeroParts(int minutes, string expected)
        {
            // Zero parts are left out, so 1441 minutes shows one day and one minute with no hours;
            // a negative count gives 0m.
            Assert.Equal(expected, DateHelper.FormatMinutes(minutes));
        }

        [Theory]
        [InlineData("9:30 AM", 9, 30)]
        [InlineData("21:30", 0, 0)]
        [InlineData(null, 0, 0)]
        public void AppendTimeTakesOnlyTwelveHourText(string text, int hour, int minute)
        {
            // Only twelve-hour text with AM or PM is applied; 21:30 and null leave the date at
            // midnight.
            Assert.Equal(new DateTime(2024, 1, 1, hour, minute, 0), Jan(1).AppendTime(text));
        }

        [Theory]
        [InlineData("1753-01-01 00:00:00.000", true)]
        [InlineData("1752-12-31 23:59:59.999", false)]
        [InlineData("9999-12-31 23:59:59.997", true)]
        [InlineData("9999-12-31 23:59:59.998", false)]
        public void SqlDateRange(string date, bool valid)
        {
            // The valid range is 1753-01-01 through 9999-12-31 23:59:59.997, and each bound is
            // checked against the value just outside it.
            Assert.Equal(valid, D(date).IsValidSQLDate());
        }

        [Theory]
        [InlineData(1, false, false, true)]
        [InlineData(1, true, false, false)]
        [InlineData(10, false, true, false)]
        public void RangeBoundsOpenOrClosed(int day, bool excludeStart, bool excludeEnd, bool inRange)
        {
            // The range is 1 to 10 January, and each flag excludes only its own bound.
            Assert.Equal(inRange, Jan(day).IsInRange(Jan(1), Jan(10), excludeStart, excludeEnd));
        }

        [Fact]
        public void TimeStringsFromSpansDatesAndText()
        {
            // Only the time part of a span is shown, so 1 day 2 hours gives 02:00. Negative spans,
            // unparseable text and null give empty strings, while text such as 7:45 is parsed and
            // padded.
            Assert.Equal("02:00", new TimeSpan(1, 2, 0, 0).ToTimeString("HH:mm"));
            Assert.Equal(string.Empty, TimeSpan.FromMinutes(-1).ToTimeString("HH:mm"));
            Assert.Equal("07:45", "7:45".ToTimeString("HH:mm"));
            Assert.Equal(string.Empty, "later".ToTimeString("HH:mm"));
            Assert.Equal(string.Empty, ((object)null).ToTimeString("HH:mm"));
        }
    }
}
