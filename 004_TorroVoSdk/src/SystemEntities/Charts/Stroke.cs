using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	public class Stroke {
		/// <summary>
		/// "smooth", "straight" or "stepline".
		/// </summary>
		[JsonProperty( "curve" )]
		public string Curve { get; set; }
	}
}
