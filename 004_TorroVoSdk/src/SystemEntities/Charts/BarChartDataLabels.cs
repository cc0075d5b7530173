using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// Where the data labels sit on a bar, for example "top".
	/// </summary>
	public class BarChartDataLabels {
		[JsonProperty( "position" )]
		public string Position { get; set; }
	}
}
