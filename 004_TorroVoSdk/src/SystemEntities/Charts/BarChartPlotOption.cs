using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// The "plotOptions" section of bar, column, line and area charts.
	/// </summary>
	public class BarChartPlotOption {
		public BarChartPlotOption() {
			Bar = new BarOption();
		}

		[JsonProperty( "bar" )]
		public BarOption Bar { get; set; }
	}
}
