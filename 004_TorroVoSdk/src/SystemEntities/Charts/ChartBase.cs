using System.Collections.Generic;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// Common chart options: the chart settings, the colour list, and the condition values of the
	/// first and second category used to drill through from a chart point to its records.
	/// </summary>
	public abstract class ChartBase {
		/// <summary>
		/// Creates the chart settings with the given chart type, for example "bar" or "pie".
		/// </summary>
		protected ChartBase( string type ) {
			Chart = new ChartOption { Type = type };
			FirstCategoryValues = new List<string>();
			SecondCategoryValues = new List<string>();
		}

		[JsonProperty( "chart" )]
		public ChartOption Chart { get; set; }

		/// <summary>
		/// Left out of the options when not set, so the chart keeps its default colours.
		/// </summary>
		[JsonProperty( "colors", NullValueHandling = NullValueHandling.Ignore )]
		public string[] Colors { get; set; }

		[JsonProperty( "firstCategoryValues" )]
		public List<string> FirstCategoryValues { get; private set; }

		[JsonProperty( "secondCategoryValues" )]
		public List<string> SecondCategoryValues { get; private set; }
	}
}
