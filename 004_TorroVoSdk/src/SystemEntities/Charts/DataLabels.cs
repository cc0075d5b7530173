using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// Labels drawn on the data points; off unless Enabled is set.
	/// </summary>
	public class DataLabels {
		[JsonProperty( "enabled" )]
		public bool Enabled { get; set; }

		[JsonProperty( "offsetY" )]
		public int OffsetY { get; set; }

		[JsonProperty( "style", NullValueHandling = NullValueHandling.Ignore )]
		public LabelsStyle Style { get; set; }
	}
}
