using System;
using System.Globalization;
using TorroVo.Sdk.Interface;

namespace TorroVo.Sdk.SystemEntities.Charts.FormatFunctions {
	/// <summary>
	/// Shows a card value as a number in the current culture, with group separators and at most
	/// two decimals: 1234.5 gives "1,234.5". No value gives an empty text, as the card shows it.
	/// </summary>
	public class Number : IChartValueFormatFunction {
		public string Format( object value ) {
			return value == null ? string.Empty : Convert.ToDecimal( value, CultureInfo.CurrentCulture ).ToString( "#,##0.##", CultureInfo.CurrentCulture );
		}
	}
}
