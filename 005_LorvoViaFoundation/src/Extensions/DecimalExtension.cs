using System;
using System.Globalization;

namespace LorvoVia.Foundation.Extensions
{
	/// <summary>
	/// Decimal extension class.
	/// </summary>
	public static class DecimalExtension
	{
		/// <summary>
		/// Rounds the value to two decimal places and returns it with both digits, e.g. "75.00".
		/// </summary>
		public static string RoundDecimalTwoDigit(this decimal val)
		{
			return Math.Round(val, 2).ToString("0.00", CultureInfo.InvariantCulture);
		}
	}
}
