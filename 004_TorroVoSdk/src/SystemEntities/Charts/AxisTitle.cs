using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// Title of an axis or of the chart.
	/// </summary>
	public class AxisTitle {
		[JsonProperty( "text" )]
		public string Text { get; set; }

		[JsonProperty( "style" )]
		public AxisTitleStyle Style { get; set; }
	}
}
