using System;
using System.Globalization;
using TorroVo.Sdk.Interface;

namespace TorroVo.Sdk.SystemEntities.Charts.FormatFunctions {
	/// <summary>
	/// Shows a card value as an amount of money in the current culture, for example "£1,234.50".
	/// No value gives an empty text.
	/// </summary>
	public class Currency : IChartValueFormatFunction {
		public string Format( object value ) {
			return value == null ? string.Empty : Convert.ToDecimal( value, CultureInfo.CurrentCulture ).ToString( "C", CultureInfo.CurrentCulture );
		}
	}
}
