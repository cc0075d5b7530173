/*
 * Settings written under the "bar" key of BarChartPlotOption.
 */
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	public class BarOption {
		[JsonProperty( "horizontal" )]
		public bool Horizontal { get; set; }

		[JsonProperty( "columnWidth" )]
		public string ColumnWidth { get; set; }

		/// <summary>
		/// A null value leaves "dataLabels" out of the JSON.
		/// </summary>
		[JsonProperty( "dataLabels", NullValueHandling = NullValueHandling.Ignore )]
		public BarChartDataLabels DataLabels { get; set; }
	}
}
