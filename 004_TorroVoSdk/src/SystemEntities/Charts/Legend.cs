using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	public class Legend {
		[JsonProperty( "show" )]
		public bool Show { get; set; }

		/// <summary>
		/// "top", "right", "bottom" or "left".
		/// </summary>
		[JsonProperty( "position" )]
		public string Position { get; set; }
	}
}
