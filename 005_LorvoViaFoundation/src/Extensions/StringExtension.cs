namespace LorvoVia.Foundation.Extensions
{
	using LorvoVia.Foundation.Helpers;
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Net;
	using System.Text.RegularExpressions;

	/// <summary>
	/// String extension class.
	/// </summary>
	public static class StringExtension
	{
		/// <summary>
		/// Checks if the string is null or empty.
		/// </summary>
		public static bool IsEmpty(this string value)
		{
			return string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// Checks if the string has at least one character.
		/// </summary>
		public static bool IsNotEmpty(this string value)
		{
			return !string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// Returns the value, or defaultValue when the value is null or empty.
		/// </summary>
		public static string GetValueOrDefault(this string value, string defaultValue)
		{
			return value.IsEmpty() ? defaultValue : value;
		}

		/// <summary>
		/// Uses the string as the format for string.Format.
		/// </summary>
		public static string FormatSelf(this string format, params object[] args)
		{
			return string.Format(format, args);
		}

		/// <summary>
		/// Joins a base URL and a relative path with exactly one slash between them.
		/// </summary>
		public static string CombineUrl(this string baseUrl, string path)
		{
			return baseUrl.TrimEnd('/') + "/" + path.TrimStart('/');
		}

		#region Conversions

		/// <summary>
		/// Parses a GUID; text that is not a GUID gives null.
		/// </summary>
		public static Guid? ToGuid(this string value)
		{
			Guid result;
			return Guid.TryParse(value, out result) ? result : (Guid?)null;
		}

		/// <summary>
		/// Reads true/false, 1/0, yes/no and on/off, ignoring case and surrounding spaces; any other
		/// text gives null.
		/// </summary>
		public static bool? ToNullableBool(this string value)
		{
			switch (value?.Trim().ToLowerInvariant())
			{
				case "true": case "1": case "yes": case "on": return true;
				case "false": case "0": case "no": case "off": return false;
				default: return null;
			}
		}

		/// <summary>
		/// Reads a boolean as ToNullableBool does; text it does not accept gives defaultValue.
		/// </summary>
		public static bool ToBool(this string value, bool defaultValue = false)
		{
			return value.ToNullableBool() ?? defaultValue;
		}

		/// <summary>
		/// Parses a whole number in the current culture. A zero fraction is accepted, so "5.0" gives 5,
		/// while "5.5" and non-numeric text give null.
		/// </summary>
		public static int? ToNullableInt(this string value)
		{
			int result;
			return int.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : (int?)null;
		}

		/// <summary>
		/// Parses a whole number as ToNullableInt does; text that does not parse gives defaultValue.
		/// </summary>
		public static int ToInt(this string value, int defaultValue = 0)
		{
			return value.ToNullableInt() ?? defaultValue;
		}

		/// <summary>
		/// Parses a decimal in the given culture (the current culture when null); text that does not
		/// parse gives null.
		/// </summary>
		public static decimal? ToNullableDecimal(this string value, CultureInfo culture = null)
		{
			decimal result;
			return decimal.TryParse(value, NumberStyles.Number, culture ?? CultureInfo.CurrentCulture, out result) ? result : (decimal?)null;
		}

		/// <summary>
		/// Parses a decimal as ToNullableDecimal does; text that does not parse gives defaultValue.
		/// </summary>
		public static decimal ToDecimal(this string value, CultureInfo culture = null, decimal defaultValue = 0)
		{
			return value.ToNullableDecimal(culture) ?? defaultValue;
		}

		/// <summary>
		/// Parses a date, with or without time, in the given culture (the current culture when
		/// null); text that does not parse gives null.
		/// </summary>
		public static DateTime? ToDate(this string value, CultureInfo culture = null)
		{
			DateTime result;
			return DateTime.TryParse(value, culture ?? CultureInfo.CurrentCulture, DateTimeStyles.None, out result) ? result : (DateTime?)null;
		}

		/// <summary>
		/// Parses a time span such as "14:30"; text that does not parse gives null.
		/// </summary>
		public static TimeSpan? ToTimeSpan(this string value)
		{
			TimeSpan result;
			return TimeSpan.TryParse(value, out result) ? result : (TimeSpan?)null;
		}

		/// <summary>
		/// Converts invariant text to T through the type's converter (numbers, bool, Guid, enums,
		/// dates and their nullable forms). A string is returned as it is; empty text gives default(T).
		/// </summary>
		public static T FromString<T>(this string value)
		{
			if (typeof(T) == typeof(string)) return (T)(object)value;
			if (value.IsEmpty()) return default(T);
			return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
		}

		/// <summary>
		/// Deserializes XML text into an instance of T.
		/// </summary>
		public static T Deserialize<T>(this string value)
		{
			return Serializer.Deserialize<T>(value);
		}

		#endregion

		#region Checks

		/// <summary>
		/// Checks if the value reads as a boolean (see ToNullableBool).
		/// </summary>
		public static bool IsBoolean(this string value)
		{
			return value.ToNullableBool().HasValue;
		}

		/// <summary>
		/// Checks if the value parses as a decimal in the current culture.
		/// </summary>
		public static bool IsDecimal(this string value)
		{
			return value.ToNullableDecimal().HasValue;
		}

		/// <summary>
		/// Checks if the value is a whole number.
		/// </summary>
		public static bool IsNumeric(this string value)
		{
			long result;
			return long.TryParse(value, out result);
		}

		/// <summary>
		/// Checks if the value holds letters only.
		/// </summary>
		public static bool IsAlpha(this string value)
		{
			return value != null && Regex.IsMatch(value, "^[a-zA-Z]+$");
		}

		/// <summary>
		/// Checks if the value holds letters and digits only.
		/// </summary>
		public static bool IsAlphaNumericName(this string value)
		{
			return value != null && Regex.IsMatch(value, "^[a-zA-Z0-9]+$");
		}

		/// <summary>
		/// Checks if the value holds letters, digits and underscores only.
		/// </summary>
		public static bool IsAlphaNumericUnderScore(this string value)
		{
			return value != null && Regex.IsMatch(value, "^[a-zA-Z0-9_]+$");
		}

		/// <summary>
		/// Checks if the value is a valid database object name: letters, digits and underscores, not
		/// starting with a digit.
		/// </summary>
		public static bool IsValidDBObjectName(this string value)
		{
			return value != null && Regex.IsMatch(value, "^[a-zA-Z_][a-zA-Z0-9_]*$");
		}

		#endregion

		#region Html and script

		/// <summary>
		/// HTML-encodes the value; null stays null.
		/// </summary>
		public static string HtmlEncode(this string value)
		{
			return WebUtility.HtmlEncode(value);
		}

		/// <summary>
		/// HTML-encodes the value and turns line breaks into &lt;br /&gt;; null gives an empty string.
		/// </summary>
		public static string ToHtmlFriendly(this string value)
		{
			if (value.IsEmpty()) return string.Empty;
			return WebUtility.HtmlEncode(value).Replace("\r\n", "<br />").Replace("\n", "<br />");
		}

		/// <summary>
		/// Removes HTML tags, keeping the text between them.
		/// </summary>
		public static string RemoveHtmlTags(this string value)
		{
			if (value.IsEmpty()) return value;
			return Regex.Replace(value, "<[^>]*>", string.Empty);
		}

		/// <summary>
		/// Escapes single and double quotes with a backslash for use inside a script string literal.
		/// </summary>
		public static string EscapeQuotes(this string value)
		{
			return value?.Replace("'", "\\'").Replace("\"", "\\\"");
		}

		#endregion

		#region Query parameters

		/// <summary>
		/// Trims a string parameter value; null stays null.
		/// </summary>
		public static string CleanParameter(this string value)
		{
			return value?.Trim();
		}

		/// <summary>
		/// Makes a "contains" LIKE pattern, "%value%". With replaceWildcard, a '*' typed by the user
		/// becomes the '%' wildcard.
		/// </summary>
		public static string ToLike(this string value, bool replaceWildcard)
		{
			if (replaceWildcard) value = value?.Replace('*', '%');
			return "%" + value + "%";
		}

		/// <summary>
		/// Makes a LIKE pattern with the wildcard at the end only, "value%".
		/// </summary>
		public static string ToLikeEndOnly(this string value)
		{
			return value + "%";
		}

		/// <summary>
		/// Makes a "starts with" LIKE pattern, "value%".
		/// </summary>
		public static string ToStartsWith(this string value)
		{
			return value + "%";
		}

		/// <summary>
		/// Makes an "ends with" LIKE pattern, "%value".
		/// </summary>
		public static string ToEndsWith(this string value)
		{
			return "%" + value;
		}

		#endregion
	}
}
