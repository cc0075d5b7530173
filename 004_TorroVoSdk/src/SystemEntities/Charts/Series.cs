using System.Collections.Generic;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// One data series; Data holds one value per category.
	/// </summary>
	public class Series {
		public Series() {
			Data = new List<object>();
		}

		[JsonProperty( "name" )]
		public string Name { get; set; }

		/// <summary>
		/// Left out when null, so the series takes the chart's own type.
		/// </summary>
		[JsonProperty( "type", NullValueHandling = NullValueHandling.Ignore )]
		public string Type { get; set; }

		[JsonProperty( "data" )]
		public List<object> Data { get; set; }
	}
}
