using System;
using System.Globalization;
using TorroVo.Sdk.Interface;

namespace TorroVo.Sdk.SystemEntities.Charts.FormatFunctions {
	/// <summary>
	/// Shows a card value that already counts in percent, as the card's own percentage does:
	/// 75 gives "75%" and 12.345 gives "12.35%". No value gives an empty text.
	/// </summary>
	public class Percentage : IChartValueFormatFunction {
		public string Format( object value ) {
			return value == null ? string.Empty : Convert.ToDecimal( value, CultureInfo.CurrentCulture ).ToString( "0.##", CultureInfo.CurrentCulture ) + "%";
		}
	}
}
