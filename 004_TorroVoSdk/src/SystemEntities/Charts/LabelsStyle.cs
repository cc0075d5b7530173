/*
 * Colours and font size of data labels, used by DataLabels.Style.
 */
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	public class LabelsStyle {
		[JsonProperty( "colors" )]
		public string[] Colors { get; set; }

		[JsonProperty( "fontSize" )]
		public string FontSize { get; set; }
	}
}
