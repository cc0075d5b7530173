using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using LorvoVia.Foundation.SystemEntities;
using LorvoVia.Foundation.Logging;
using System.Text;

namespace LorvoVia.Foundation.Helpers {
	public static class DateHelper {
		public const string DateFormat = "dd MMM yyyy";
		public const string DateTimeFormat = "dd MMM yyyy HH:mm:ss";


		private static DateTime? _utcNowValue;

		/// <summary>
		/// Gets the current UTC Date and Time.
		/// </summary>
		public static DateTime UtcNow {
			get {
				// When a value has been set it replaces the system clock for every caller, because
				// it is a static shared by the whole process. Setting it back to null makes the
				// getter read the real clock again.
				if (_utcNowValue.HasValue) return _utcNowValue.Value;
				return DateTime.UtcNow;
			}
			set => _utcNowValue = value;
		}

		/// <summary>
		/// Compares two dates but ignores the seconds
		/// </summary>
		/// <param name="date1"></param>
		/// <param name="date2"></param>
		/// <returns></returns>
		public static int CompareDatesWithoutSeconds(DateTime date1, DateTime date2, bool oneMinuteRange = false) {
            //extracting only the date/time without seconds
            var d1 = new DateTime(date1.Year, date1.Month, date1.Day, date1.Hour, date1.Minute, 0);
            // Building a new DateTime drops seconds, milliseconds and Kind from both values, so
            // only the calendar minute is compared.
            var d2 = new DateTime(date2.Year, date2.Month, date2.Day, date2.Hour, date2.Minute, 0);

            //comparing both the dates
            var result = DateTime.Compare(d1, d2);

            //if oneMinuteRange is set to true , need to add one more minute in the date and check the difference .
            if(oneMinuteRange && result < 0)
            {
                // With oneMinuteRange, a first date one minute earlier counts as equal. For
                // example, 10:04 against 10:05 gives 0 instead of -1.
                result = DateTime.Compare(d1.AddMinutes(1), d2);
            }
            //returning the result
            return result;
        }

        /// <summary>
        /// This method will return the start date (Monday) of the week where the provided day is part of.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime GetWeekStartDate(DateTime date) {
            // The time of day is kept. Only the date moves back, at most six days.
            while (!date.DayOfWeek.Equals(DayOfWeek.Monday))
            {
                //moving to previous date until monday occurs.
                date = date.AddDays(-1);
            }

            //monday is start date of this week.
            return date;
        }

        /// <summary>
        /// This method will return the end date (sunday) of the week where the provided day is part of.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime GetWeekEndDate(DateTime date) {
            while (!date.DayOfWeek.Equals(DayOfWeek.Sunday))
            {
                //moving to next date until sunday occurs.
                date = date.AddDays(1);
            }

            //sunday is the end date of this week.
            return date;
        }

        /// <summary>
        /// This method will return the next date of the provided day.
        /// </summary>
        /// <param name="start"></param>
        /// <param name="day"></param>
        /// <param name="excludeSameDay"></param>
        /// <returns></returns>
        public static DateTime GetNextWeekday(DateTime start, DayOfWeek day, bool excludeSameDay = false) {
            // Adding 7 keeps the difference non-negative before the modulo. For example, from
            // Friday (5) to Monday (1) gives (1 - 5 + 7) % 7 = 3 days. The same weekday gives 0.
            int daysToAdd = ((int)day - (int)start.DayOfWeek + 7) % 7;
            var nextDate = start.AddDays(daysToAdd);
            // Only with excludeSameDay does a start that already falls on the wanted weekday move
            // a full week ahead.
            if(excludeSameDay && nextDate.Date == start.Date)
            {
                nextDate = nextDate.AddDays(7);
            }
            return nextDate;
        }

        /// <summary>
        /// This method will return the start date (January) for the provided year.
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DateTime GetYearStartDate(int year) {
            return new DateTime(year, 1, 1);
        }

        /// <summary>
        /// This method will return the end date (December) for the provided year.
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DateTime GetYearEndDate(int year) {
            // The result is midnight at the start of the last day, so any time later that day
            // falls after it.
            return new DateTime(year, 12, 31);
        }

        /// <summary>
        /// This method will return the number of whole days between the specified dates
        /// </summary>
        /// <param name="date1"></param>
        /// <param name="date2"></param>
        /// <returns></returns>
        public static int DaysBetween(DateTime date1, DateTime date2) {
            TimeSpan timeSpan = date2 - date1;
            // The cast truncates toward zero. For example, 1.9 days gives 1 and -1.9 days gives
            // -1.
            return (int)timeSpan.TotalDays;
        }

        /// <summary>
        /// This method will return all the dates between the specified inclusive start and end dates
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static List<DateTime> DatesBetween(DateTime startDate, DateTime endDate) {
            // Days ignores the time part of the span. If the end is one day before the start, the
            // count is 0 and the list is empty. If it is earlier still, Enumerable.Range throws
            // ArgumentOutOfRangeException.
            return Enumerable.Range(0, 1 + endDate.Subtract(startDate).Days)
                             .Select(offset => startDate.AddDays(offset))
                             .ToList();
        }

        /// <summary>
        /// Method check the overlapping date
        /// </summary>
        /// <param name="startDateNew">new date start date</param>
        /// <param name="endDateNew">new date end date</param>
        /// <param name="startDate">Date periods start date</param>
        /// <param name="endDate">Date periods end date</param>
        /// <param name="excludeSameDayOverlap">Exclude happen same day</param>
        /// <returns>bool checking true or false</returns>
        public static bool IsOverlappingDate(DateTime startDateNew, DateTime? endDateNew, DateTime startDate, DateTime? endDate, bool excludeSameDayOverlap = false) {
			return IsOverlappingDate(startDateNew, endDateNew, startDate, endDate, excludeSameDayOverlap, false);
		}

		/// <summary>
		/// Method check the overlapping date
		/// </summary>
		/// <param name="startDateNew">new date start date</param>
		/// <param name="endDateNew">new date end date</param>
		/// <param name="startDate">Date periods start date</param>
		/// <param name="endDate">Date periods end date</param>
		/// <param name="excludeSameDayOverlap">Exclude happen same day</param>
		/// <param name="excludeSameTimeOverlap">Exclude happen same time</param>
		/// <returns>bool checking true or false</returns>
		public static bool IsOverlappingDate(DateTime startDateNew, DateTime? endDateNew, DateTime startDate, DateTime? endDate,
											  bool excludeSameDayOverlap, bool excludeSameTimeOverlap) {
			// Two open-ended periods always overlap.
			if(!endDate.HasValue && !endDateNew.HasValue) return true;
			// A null end means the existing period runs without end. With excludeSameDayOverlap, a
			// new start equal to the existing start does not count.
			if(!endDate.HasValue)
				if(excludeSameDayOverlap && startDateNew > startDate || !excludeSameDayOverlap && startDateNew >= startDate) return true;
			if(!endDate.HasValue && endDateNew.HasValue)
				if(!excludeSameDayOverlap && endDateNew.Value >= startDate || excludeSameDayOverlap && endDateNew.Value > startDate) return true;
			if(endDate.HasValue && !endDateNew.HasValue)
				if(!excludeSameDayOverlap && endDate.Value >= startDateNew || excludeSameDayOverlap && endDate.Value > startDateNew) return true;
			// From here on, excludeSameTimeOverlap decides whether periods that only touch at a
			// boundary instant count as overlapping.
			if(endDate.HasValue && startDateNew >= startDate)
				if(!excludeSameTimeOverlap && startDateNew <= endDate.Value || excludeSameTimeOverlap && startDateNew < endDate.Value) return true;
			if(endDateNew.HasValue && endDate.HasValue && startDateNew <= startDate)
				if(!excludeSameTimeOverlap && endDateNew.Value >= startDate || excludeSameTimeOverlap && endDateNew.Value > startDate) return true;
			return false;
		}

		/// <summary>
		/// Find the amount of days that 2 date periods overlap.
		/// </summary>
		/// <param name="period1StartDate">Start date of period #1</param>
		/// <param name="period1EndDate">End date of period #1</param>
		/// <param name="period2StartDate">Start date of period #2</param>
		/// <param name="period2EndDate">End date of period #2</param>
		/// <returns>Returns 0 if there was no overlap</returns>
		public static int GetOverlappingDays(DateTime period1StartDate, DateTime period1EndDate, DateTime period2StartDate, DateTime period2EndDate) {
			// Find the start and end of the overlap
			var start = period1StartDate > period2StartDate ? period1StartDate : period2StartDate;
			// The overlap ends at the earlier of the two end dates.
			var end = period1EndDate > period2EndDate ? period2EndDate : period1EndDate;

			// No overlap
			if(end < start) return 0;

			// Return number of days that overlap
			return ((end - start).Days) + 1;
		}

		/// <summary>
		/// Returns true if there is an overlapping date range
		/// </summary>
		/// <param name="startDateNew"></param>
		/// <param name="endDateNew"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		public static bool IsOverlappingDateForAppointment(DateTime startDateNew, DateTime endDateNew, DateTime startDate, DateTime endDate) {
			//[date range is the same as existing dates]
			if(startDateNew == startDate && endDateNew == endDate) return true;
			//[date range is inside existing dates]
			if(startDateNew > startDate && endDateNew < endDate) return true;
			//[start date range is same as existing start date]
			if(startDateNew == startDate && endDateNew < endDate) return true;
			//[end date range is the same as existing end date]
			if(startDateNew > startDate && endDateNew == endDate) return true;
			// Ranges that start earlier or end later than the existing range fall through to
			// false.
			return false;
		}

		/// <summary>
		/// Returns True if there is an overlapping date range.
		/// </summary>
		/// <param name="startDateNew"></param>
		/// <param name="endDateNew"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		public static bool IsOverlappingDateForSlots(DateTime startDateNew, DateTime endDateNew, DateTime startDate, DateTime endDate) {
			//If new record starts minute after the existing record set the overlappig as true. Reason: (We can't book another pharmacist for same timeslot
			if(startDateNew <= startDate && endDateNew > startDate) {
				if(endDateNew >= endDate || endDateNew <= endDate) {
					return true;
				}
			}
			if(startDateNew >= startDate && startDateNew < endDate) {
				if(endDateNew >= endDate || endDateNew <= endDate) {
					return true;
				}
			}
			return false;
		}

		public static long DateDiff(DateInterval interval, DateTime date1, DateTime date2) {

			TimeSpan ts = date2 - date1;

			switch(interval) {
				case DateInterval.Year: return date2.Year - date1.Year;
				// Day and time are ignored. For example, the 31st of one month to the 1st of the
				// next gives 1.
				case DateInterval.Month: return (date2.Month - date1.Month) + 12 * (date2.Year - date1.Year);
				// This counts whole seven-day blocks. For example, 20 days gives 2.
				case DateInterval.Weekday: return Fix(ts.TotalDays) / 7;
				case DateInterval.Day: return Fix(ts.TotalDays);
				case DateInterval.Hour: return Fix(ts.TotalHours);
				case DateInterval.Minute: return Fix(ts.TotalMinutes);
				default: return Fix(ts.TotalSeconds);
			}
		}

		/// <summary>
		/// Truncates toward zero, so partial units never round up. For example, 2.7 gives 2 and
		/// -2.7 gives -2.
		/// </summary>
		static long Fix(double number) {
			if(number >= 0)
				return (long)Math.Floor(number);
			else
				return (long)Math.Ceiling(number);
		}

        /// <summary>
        /// Method to return the age of the client
        /// </summary>
        /// <param name="onDate"></param>
        /// <param name="clientDOB"></param>
        /// <returns></returns>
        public static int CalculateAge(DateTime onDate, DateTime clientDOB) {

			// The year difference counts calendar years only. The check below takes one off when
			// the birthday has not yet been reached. For example, a 24-year difference falling one
			// day before the birthday gives 23.
			var Age = (int)DateDiff(DateInterval.Year, clientDOB, onDate);

			// adjust age if birthday is in the future
			if(onDate < clientDOB.AddYears(Age)) 
				Age -= 1;

			//If age ends up being negative set it to 0

			if(Age < 0) 
				Age = 0;

			// A date of birth after onDate gives 0, never a negative age.
			return Age;
            
        }


        /// <summary>
        /// Returns whether a date [parameter : DateTime] is older than a year or not
        /// </summary>
        /// <param name="date">Date in datetime that is exepected to be greater than or equal to a year</param>
        /// <returns>whether date is greater than or equal to a year or not</returns>
        public static bool IsDateOlderThanYear(DateTime? date) {
			if(!date.HasValue) return false;
			// Time of day on the value still counts. Leap years are not adjusted for, so the limit
			// is always 365 days.
			return DateTime.Today.Date.Subtract(date.Value).TotalDays > 365;
		}

		/// <summary>
		/// Determines if a time is valid for a culture
		/// </summary>
		/// <param name="time">Time string you want to validate</param>
		/// <param name="cultureInfo">Culture info, for example: "en-US"</param>
		/// <returns>bool - True if the time is valid for the specified culture</returns>
		public static bool IsValidTimeByCulture(string time, CultureInfo cultureInfo) {
			try {
				TimeSpan timeValue;
				// TryParse reports failure through its return value. The catch only logs
				// unexpected exceptions.
				return TimeSpan.TryParse(time, cultureInfo, out timeValue);
			}
            catch (Exception ex)
            {
                Logger.TraceError(ex);
                return false;
            }
        }

        /// <summary>
        /// This method will return year/month/weeks/days and hours difference between current date and supplied date
        /// </summary>
        /// <param name="date">Date</param>
        /// <returns>Years,Months,Weeks,Days and Hours difference</returns>
        public static DateTimeComponents GetDateTimeDifference(DateTime startDate, DateTime endDate, out int computedDays) {
			var date = new DateTimeComponents();
			int computedMonths = 0;
			computedDays = 0;

			// Returns null when the range runs backwards, and computedDays stays 0.
			if(startDate > endDate) //someone is scheduling for past
				return null;

			date.Days = (endDate - startDate).Days;
			// date.Days / 7 is integer division, so whole weeks are already floored before
			// Math.Floor.
			date.Weeks = Decimal.ToInt32(Math.Floor((decimal)(date.Days / 7)));
			date.Hours = (endDate - startDate).Hours + (date.Days * 24);
			date.Minutes = (endDate - startDate).Minutes + (date.Hours * 60);

			date.Years = endDate.Year - startDate.Year;
			// Takes a year off when the anniversary of startDate has not been reached by endDate.
			if(endDate < startDate.AddYears(date.Years) && date.Years > 0) {
				date.Years--;
			}

			if(startDate.Month == endDate.Month) {
				if(startDate.Day == endDate.Day) {
					computedMonths = 0;
				} else if(startDate.Day > endDate.Day) {
					// The same month with an earlier day of month means just under a full year of
					// months, 11.
					computedMonths = 12 - startDate.Month + endDate.Month - 1;
				} else if(startDate.Day < endDate.Day) {
					computedMonths = 0;
				}
			} else {
				if(startDate.Month > endDate.Month) {
					computedMonths = 12 - startDate.Month + endDate.Month;
				} else if(startDate.Month < endDate.Month) {
					computedMonths = (endDate.Month - startDate.Month);
				}
				// Takes a month off when adding the months would pass endDate.
				if((endDate.Subtract(startDate.AddYears(date.Years).AddMonths(computedMonths))).Days < 0 && computedMonths > 0) {
					computedMonths--;
				}
			}

			// These are the days left over after the whole years and months are added to
			// startDate.
			computedDays = endDate.Subtract(startDate.AddYears(date.Years).AddMonths(computedMonths)).Days;
			date.Months = computedMonths + (date.Years * 12);

			return date;
		}

		#region Recurrence Allergy

		/// <summary>
		/// Method to check if the next occuring date that is past the end and set the date to max if its past the end date.
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <param name="date"></param>
		/// <returns>Next occurance date</returns>
		public static DateTime? GetNextCrossedDate(DateTime? start, DateTime? end, DateTime date) {
			var nextDate = date;
			// Compares only month and day with start to decide whether the occurrence falls in
			// start's year or the next. start must have a value here. AddYears moves 29 February
			// to the 28th in a year that has no leap day.
			if(start.Value.Month <= nextDate.Month && start.Value.Month == nextDate.Month && start.Value.Day > nextDate.Day ||
				start.Value.Month > nextDate.Month) {
				nextDate = nextDate.Date.AddYears(start.Value.AddYears(1).Year - nextDate.Year);//next 
			} else {
				nextDate = nextDate.Date.AddYears(start.Value.Year - nextDate.Year);//current
			}
			// Returns null when the next occurrence lies past the end date.
			if(end != null && end < nextDate) {
				return null;
			}
			return nextDate;
		}
		#endregion

		#region ITSINCARE-625  logic of having date according to hospital timezone

		/// <summary>
		/// With checkKind, only values marked Utc are converted, and any other value comes back
		/// unchanged. A null zone also returns the value unchanged.
		/// </summary>
		public static DateTime ConvertTimeFromUtc(DateTime dateValue, TimeZoneInfo timeZoneInfo, bool checkKind = true) {
			if(checkKind)
				if(dateValue.Kind != DateTimeKind.Utc) return dateValue;
			if(timeZoneInfo == null) return dateValue;
			return TimeZoneInfo.ConvertTimeFromUtc(dateValue, timeZoneInfo);
		}

		public static DateTime ConvertTimeToUtc(DateTime dateValue, TimeZoneInfo timeZoneInfo) {
			// Values already in UTC and values with no zone come back unchanged.
			if(dateValue.Kind == DateTimeKind.Utc) return dateValue;
			if(timeZoneInfo == null) return dateValue;
			// TimeZoneInfo.ConvertTimeToUtc throws when a Local-kind value is paired with another
			// zone. Clearing Kind makes the value read as wall-clock time in the given zone.
			dateValue = DateTime.SpecifyKind(dateValue, DateTimeKind.Unspecified);
			return TimeZoneInfo.ConvertTimeToUtc(dateValue, timeZoneInfo);
		}

		#endregion

		/// <summary>
		/// Convert the date in a relative format from now.
		/// </summary>
		/// <param name="theDate"></param>
		/// <returns></returns>
		public static string RelativeDate(DateTime theDate) {
			// The span is measured from local time, so theDate is expected in local time.
			var oSpan = DateTime.Now.Subtract(theDate);
			var totalMinutes = oSpan.TotalMinutes;
			string suffix = " ago";

			// Future dates take the absolute span and the suffix " from now".
			if(totalMinutes < 0.0) {
				totalMinutes = Math.Abs(totalMinutes);
				suffix = " from now";
			}

			// SortedList keeps keys ascending, so the first key above the span picks the wording.
			// Keys are minutes: 1440 is a day, 43200 is 30 days and 525600 is 365 days. The
			// lambdas keep each text from being built until it is chosen.
			var aValue = new SortedList<double, Func<string>>
			{
				{0.75, () => "less than a minute"},
				{1.50, () => "about a minute"},
				{45, () => $"{Math.Round(totalMinutes)} minutes"},
				{90, () => "about an hour"},
				{1440, () => $"about {Math.Round(Math.Abs(oSpan.TotalHours))} hours"},
				{2880, () => "a day"},
				{43200, () => $"{Math.Floor(Math.Abs(oSpan.TotalDays))} days"},
				{86400, () => "about a month" },
				{525600, () => $"{Math.Floor(Math.Abs(oSpan.TotalDays / 30))} months"},
				{1051200, () => "about a year"},
				{double.MaxValue, () => $"{Math.Floor(Math.Abs(oSpan.TotalDays / 365))} years"}
			};

			// First always finds a match because double.MaxValue is the last key.
			return aValue.First(n => totalMinutes < n.Key).Value() + suffix;
		}

		public static String FormatDateTime(DateTime theDate, CultureInfo cultureInfo) {
			return String.Format("{0} {1} {2}", theDate.ToString("ddd", cultureInfo), theDate.ToString(cultureInfo.DateTimeFormat.ShortDatePattern, cultureInfo), theDate.ToString(cultureInfo.DateTimeFormat.ShortTimePattern, cultureInfo));
		}

		public static DateTime RoundUp(DateTime date, TimeSpan timeSpan) {
			// Adding ticks - 1 before the integer division rounds up, while exact multiples stay
			// unchanged. For example, 10:07 with 15 minutes gives 10:15, and 10:15 stays 10:15.
			// The new DateTime has Kind Unspecified.
			return new DateTime((date.Ticks + timeSpan.Ticks - 1) / timeSpan.Ticks * timeSpan.Ticks);
		}

		/// <summary>
		/// To get date string format based on cultureInfo
		/// </summary>
		/// <param name="date"></param>
		/// <param name="cultureInfo"></param>
		/// <returns></returns>
		public static string FormatDatebyCulture(DateTime date, CultureInfo cultureInfo) {
			try {
				return date.ToString(cultureInfo.DateTimeFormat.ShortDatePattern, cultureInfo);
			} catch(Exception ex) {
				Logger.TraceError(ex);
				return string.Empty;
			}
		}

		/// <summary>
		/// To get date string format based on cultureInfo
		/// </summary>
		/// <param name="date"></param>
		/// <param name="cultureInfo"></param>
		/// <returns></returns>
		public static string FormatDateTimeByCulture(DateTime date, CultureInfo cultureInfo) {
			try {
				return date.ToString(cultureInfo.DateTimeFormat.ShortDatePattern, cultureInfo) + " " + date.ToString(cultureInfo.DateTimeFormat.ShortTimePattern, cultureInfo);
			} catch(Exception ex) {
				Logger.TraceError(ex);
				return string.Empty;
			}
		}

		/// <summary>
		/// To get date string format based on cultureInfo
		/// </summary>
		/// <param name="date"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public static string FormatDateTimeByCulture(DateTime date, string culture) {
			try {
				var cultureInfo = new CultureInfo(culture);
				return date.ToString(cultureInfo.DateTimeFormat.ShortDatePattern, cultureInfo) + " " + date.ToString(cultureInfo.DateTimeFormat.ShortTimePattern, cultureInfo);
			} catch(Exception ex) {
				Logger.TraceError(ex);
				return string.Empty;
			}
		}

		public static string FormatMinutes(int minutes, string daysText = "d", string hoursText = "h", string minutesText = "m") {
			// Zero or negative input gives "0" plus minutesText.
			if(minutes <= 0) return "0" + minutesText;

			var remainingMinutes = minutes % 60;

			// minutes / 60 is already integer division. For example, 1505 gives 25 hours and 5
			// minutes left, which becomes 1 day and 1 hour, so the output is "1d 1h 5m".
			var totalHours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(minutes / 60)));
			var hours = totalHours % 24;

			var days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(totalHours / 24)));

			var output = "";

			// Zero parts are left out, and GetSpace only adds a separator after earlier text.
			if(days > 0) {
				output = $"{days}{daysText}";
			}

			if(hours > 0) {
				output += $"{GetSpace(output)}{hours}{hoursText}";
			}

			if(remainingMinutes > 0) {
				output += $"{GetSpace(output)}{remainingMinutes}{minutesText}";
			}

			return output;
		}

		private static string GetSpace(string text) {
			return text.Length > 0 ? " " : "";
		}

        public static string GetDateTimeJqueryScript(string cultureName)
        {
            var s = new StringBuilder();
            s.Append("$(document).ready(function () {");
            s.Append("window.setTimeout(function () {");
            s.Append("$('input:text[attachDatePicker]').datepicker({showOn: 'button'");
            s.Append("});");
            // cultureName goes straight into the script as the key for the picker's regional
            // settings.
            s.AppendFormat("$('input:text[attachTimePicker]').timepicker($.timepicker.regional['{0}']);", cultureName);
            s.AppendFormat("$.datepicker.setDefaults($.datepicker.regional['{0}']);", cultureName);
            s.Append("});");
            s.Append("});");

            return s.ToString();
        }

        #region Recurrence Issue

        /// <summary>
        /// Get the 1st day of month
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime GetFirstDateOfMonth(DateTime date) {
			int year = date.Year;
			int month = date.Month;
			int day = 1;
			// Keeps hour, minute and second, but drops milliseconds and Kind.
			return new DateTime(year, month, day, date.Hour, date.Minute, date.Second);
		}

		/// <summary>
		/// Get the last day of month
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static DateTime GetLastDateOfMonth(DateTime date) {
			int year = date.Year;
			int month = date.Month;
			// DaysInMonth handles month length and leap years, for example 29 for February in a
			// leap year.
			int day = DateTime.DaysInMonth(year, month);
			return new DateTime(year, month, day, date.Hour, date.Minute, date.Second);
		}

		/// <summary>
		/// Checks whether the date is on List Of Dates
		/// </summary>
		/// <param name="days"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public static bool IsDateInDays(List<DayOfWeek> days, DateTime date) {
			return days.Any(x => x == date.DayOfWeek);
		}

		/// <summary>
		/// Get a list of datetime occurences within this month
		/// </summary>
		/// <param name="days"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public static List<DateTime> GetMonthFirstOccurrenceDatesByDays(List<DayOfWeek> days, DateTime date) {
			List<DateTime> selectedDates = new List<DateTime>();
			date = DateHelper.GetFirstDateOfMonth(date);
			List<DayOfWeek> mappedDays = new List<DayOfWeek>();
			mappedDays.AddRange(days);
			var count = mappedDays.Count();
			// Walks forward from the 1st until each weekday in days has been found once, so the
			// result holds the first occurrence of each. An empty list returns an empty result at
			// once.
			while(count > 0) {
				if(DateHelper.IsDateInDays(days, date)) {
					selectedDates.Add(date);
					mappedDays.Remove(date.DayOfWeek);
				}
				count = mappedDays.Count();
				date = date.AddDays(1);
			}
			return selectedDates.OrderBy(x => x).ToList();
		}

		public static List<DateTime> GetMonthSecondOccurrenceDatesByDays(List<DayOfWeek> days, DateTime date) {
			List<DateTime> selectedDates = new List<DateTime>();
			// The earliest first occurrence anchors a seven-day window, offset by one week for the
			// second occurrence.
			date = GetMonthFirstOccurrenceDatesByDays(days, date).FirstOrDefault();
			date = date.AddDays(7);
			for(int i = 0; i < 7; i++) {
				if(DateHelper.IsDateInDays(days, date)) {
					selectedDates.Add(date);
				}
				date = date.AddDays(1);
			}
			return selectedDates.OrderBy(x => x).ToList();
		}

		public static List<DateTime> GetMonthThirdOccurrenceDatesByDays(List<DayOfWeek> days, DateTime date) {
			List<DateTime> selectedDates = new List<DateTime>();
			date = GetMonthFirstOccurrenceDatesByDays(days, date).FirstOrDefault();
			// Two weeks after the earliest first occurrence, the window covers the third
			// occurrence of each weekday.
			date = date.AddDays(14);
			for(int i = 0; i < 7; i++) {
				if(DateHelper.IsDateInDays(days, date)) {
					selectedDates.Add(date);
				}
				date = date.AddDays(1);
			}
			return selectedDates.OrderBy(x => x).ToList();
		}

		public static List<DateTime> GetMonthFourthOccurrenceDatesByDays(List<DayOfWeek> days, DateTime date) {
			List<DateTime> selectedDates = new List<DateTime>();
			date = GetMonthFirstOccurrenceDatesByDays(days, date).FirstOrDefault();
			// Three weeks after the earliest first occurrence, the window covers the fourth
			// occurrence of each weekday.
			date = date.AddDays(21);
			for(int i = 0; i < 7; i++) {
				if(DateHelper.IsDateInDays(days, date)) {
					selectedDates.Add(date);
				}
				date = date.AddDays(1);
			}
			return selectedDates.OrderBy(x => x).ToList();
		}

		public static List<DateTime> GetMonthLastOccurrenceDatesByDays(List<DayOfWeek> days, DateTime date) {
			List<DateTime> selectedDates = new List<DateTime>();
			date = DateHelper.GetLastDateOfMonth(date);
			List<DayOfWeek> mappedDays = new List<DayOfWeek>();
			mappedDays.AddRange(days);
			var count = mappedDays.Count();
			// Walks backward from the month's last day until each requested weekday has been found
			// once.
			while(count > 0) {
				if(DateHelper.IsDateInDays(days, date)) {
					selectedDates.Add(date);
					mappedDays.Remove(date.DayOfWeek);
				}
				count = mappedDays.Count();
				date = date.AddDays(-1);
			}
			// Dates were collected in reverse, so they are sorted back into ascending order.
			return selectedDates.OrderBy(x => x).ToList();
		}
		#endregion
	}
}
