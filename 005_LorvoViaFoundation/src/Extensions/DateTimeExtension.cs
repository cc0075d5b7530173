namespace LorvoVia.Foundation.Extensions
{
	using LorvoVia.Foundation.Logging;
	using System;
	using System.Globalization;

	/// <summary>
	/// DateTime extension class.
	/// </summary>
	public static class DateTimeExtension
	{
		/// <summary>
		/// Return if DateTime is valid for storage in SSMS.
		/// </summary>
		/// <param name="dt">DateTime instance</param>
		/// <returns></returns>
		public static bool IsValidSQLDate(this DateTime dt)
		{
			// Bounds are the SQL Server datetime range. Values at .998 ms or later on the last day
			// fall outside. Kind is ignored.
			DateTime minVal = new DateTime(1753, 1, 1);
			DateTime maxVal = new DateTime(9999, 12, 31, 23, 59, 59, 997);
			return (dt >= minVal && dt <= maxVal);
		}

		/// <summary>
		/// Appends the time.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <param name="text">The text.</param>
		/// <param name="culture">The culture.</param>
		/// <returns></returns>
		public static DateTime AppendTime(this DateTime date, string text, CultureInfo culture = null)
		{
			if (text == null || text.Length == 0)
				return date;

			if (culture == null)
				culture = CultureInfo.InvariantCulture;
			DateTime result;
			// Only 12-hour text with an AM/PM designator parses. The four forms are tried with and
			// without a space, two-digit then one-digit hour. "09:30PM" adds 21:30, and "21:30"
			// matches none.
			if (DateTime.TryParseExact(text, "hh:mmtt", culture, DateTimeStyles.None, out result))
				return date.Add(result.TimeOfDay);
			if (DateTime.TryParseExact(text, "hh:mm tt", culture, DateTimeStyles.None, out result))
				return date.Add(result.TimeOfDay);
			if (DateTime.TryParseExact(text, "h:mmtt", culture, DateTimeStyles.None, out result))
				return date.Add(result.TimeOfDay);
			if (DateTime.TryParseExact(text, "h:mm tt", culture, DateTimeStyles.None, out result))
				return date.Add(result.TimeOfDay);
			// Text that fails to parse leaves the date unchanged without any error.
			return date;
		}

		/// <summary>
		/// Verifies whether the date is within the specified range.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <param name="startDate">The start date.</param>
		/// <param name="endDate">The end date.</param>
		/// <param name="excludeStart">if set to <c>true</c> the start date is excluded from check.</param>
		/// <param name="excludeEnd">if set to <c>true</c> the end date is excluded from check.</param>
		public static bool IsInRange(this DateTime date, DateTime startDate, DateTime endDate, bool excludeStart = false, bool excludeEnd = false)
		{
			// The flags choose open or closed bounds, and the defaults give start <= date <= end.
			// A start after the end always gives false.
			if (excludeStart) return date > startDate && (excludeEnd ? date < endDate : date <= endDate);
			return date >= startDate && (excludeEnd ? date < endDate : date <= endDate);
		}

		/// <summary>
		/// Converts TimeSpan, Time string or DateTime instance to time string in specified time format.
		/// </summary>
		public static string ToTimeString(this object value, string timeFormat)
		{
			try
			{
				if (value == null) return string.Empty;

				// Types other than TimeSpan, DateTime and string leave this at zero, so they
				// format as midnight.
				TimeSpan timeSpan = default(TimeSpan);
				if (value is TimeSpan)
				{
					timeSpan = ((TimeSpan)value);
				}
				else if (value is DateTime)
				{
					var dateTimeValue = (DateTime)value;
					timeSpan = dateTimeValue.TimeOfDay;
				}
				else if (value is string && !TimeSpan.TryParse(value.ToString(), out timeSpan))
				{
					return string.Empty;
				}

				// Negative spans give an empty string. A span of a day or more rolls into the next
				// date, so a TimeSpan of 1.02:00 with "HH:mm" gives "02:00".
				if (timeSpan.Ticks < 0) return string.Empty;
				// Today only supplies a date to attach the span to; it shows only if timeFormat
				// includes date parts.
				var dt = DateTime.Now;
				dt = dt.Date + timeSpan;
				return dt.ToString(timeFormat);
			}
			catch (Exception ex) { ex.TraceError(); }
			return string.Empty;
		}

		/// <summary>
		/// Get last date of month.
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static DateTime GetLastDayOfMonth(this DateTime date)
		{
			// DaysInMonth accounts for leap years: February 2024 gives 29. The result is midnight
			// with Kind Unspecified.
			int days = DateTime.DaysInMonth(date.Year, date.Month);
			return new DateTime(date.Year, date.Month, days);
		}

		/// <summary>
		/// Returns the <see cref="System.DateTime.ToString()"/> if not null otherwise string.Empty if null.
		/// </summary>
		public static string GetStringValueOrDefault(this DateTime? date, string format)
		{
			if (!date.HasValue)
				return string.Empty;
			return date.Value.ToString(format);
		}
	}
}
