using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	public class Yaxis {
		/// <summary>
		/// Name of the series this axis belongs to, when there is one axis per series.
		/// </summary>
		[JsonProperty( "seriesName", NullValueHandling = NullValueHandling.Ignore )]
		public string SeriesName { get; set; }

		[JsonProperty( "opposite" )]
		public bool Opposite { get; set; }

		[JsonProperty( "title" )]
		public AxisTitle Title { get; set; }
	}
}
