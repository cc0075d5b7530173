/*
 * The style part of AxisTitle, holding only a CSS class name.
 */
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	public class AxisTitleStyle {
		[JsonProperty( "cssClass" )]
		public string CssClass { get; set; }
	}
}
