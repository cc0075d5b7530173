/*
 * X-axis options: the category labels and a title.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	public class Xaxis {
		public Xaxis() {
			Categories = new List<string>();
		}

		/// <summary>
		/// Callers add to the constructor's list; the setter is private.
		/// </summary>
		[JsonProperty( "categories" )]
		public List<string> Categories { get; private set; }

		[JsonProperty( "title" )]
		public AxisTitle Title { get; set; }
	}
}
