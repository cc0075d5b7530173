/*
 * ChartBase's constructor creates this with only Type set, from the chart type it is given.
 */
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// The "chart" section of the chart options.
	/// </summary>
	public class ChartOption {
		[JsonProperty( "type" )]
		public string Type { get; set; }

		[JsonProperty( "stacked" )]
		public bool Stacked { get; set; }

		/// <summary>
		/// When null, "stackType" is omitted; Stacked, a bool, is always written.
		/// </summary>
		[JsonProperty( "stackType", NullValueHandling = NullValueHandling.Ignore )]
		public string StackType { get; set; }

		[JsonProperty( "toolbar", NullValueHandling = NullValueHandling.Ignore )]
		public ChartToolbar Toolbar { get; set; }
	}
}
