using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// Chart definition: categories, series and display settings
	/// </summary>
	[DataContract]
	[XmlRoot( "Chart" )]
	public class ChartConfiguration {
		public ChartConfiguration() {
			Categories = new List<CategoryConfiguration>();
			Series = new List<SeriesConfiguration>();
		}

		/// <summary>
		/// Categories in order; the first one runs along the category axis
		/// </summary>
		[XmlElement( "Category" )]
		[DataMember]
		public List<CategoryConfiguration> Categories { get; set; }

		/// <summary>
		/// Series in order
		/// </summary>
		[XmlElement( "Series" )]
		[DataMember]
		public List<SeriesConfiguration> Series { get; set; }

		/// <summary>
		/// Comma-separated colour list
		/// </summary>
		[XmlAttribute( "Colors" )]
		[DataMember]
		public string Colors { get; set; }

		/// <summary>
		/// Colour of a chart with a single series
		/// </summary>
		[XmlAttribute( "SeriesColor" )]
		[DataMember]
		public string SeriesColor { get; set; }

		/// <summary>
		/// Gives each treemap tile its own colour
		/// </summary>
		[XmlAttribute( "DistributedColors" )]
		[DataMember]
		public bool DistributedColors { get; set; }

		[XmlAttribute( "ShowLegend" )]
		[DataMember]
		public bool ShowLegend { get; set; }

		/// <summary>
		/// Legend position; empty means "right"
		/// </summary>
		[XmlAttribute( "LegendPosition" )]
		[DataMember]
		public string LegendPosition { get; set; }

		#region Single line card
		[XmlAttribute( "Description" )]
		[DataMember]
		public string Description { get; set; }

		/// <summary>
		/// Name of the format function applied to the card value
		/// </summary>
		[XmlAttribute( "FormatFunction" )]
		[DataMember]
		public string FormatFunction { get; set; }

		[XmlAttribute( "ShowPercentage" )]
		[DataMember]
		public bool ShowPercentage { get; set; }

		/// <summary>
		/// Value the card value is shown as a percentage of
		/// </summary>
		[XmlAttribute( "TargetValue" )]
		[DataMember]
		public decimal TargetValue { get; set; }

		/// <summary>
		/// Format string of the percentage text, {0} taking the percentage
		/// </summary>
		[XmlAttribute( "TargetValueText" )]
		[DataMember]
		public string TargetValueText { get; set; }

		[XmlAttribute( "DefaultBackgroundColor" )]
		[DataMember]
		public string DefaultBackgroundColor { get; set; }

		[XmlElement( "DefaultResult" )]
		[DataMember]
		public ChartTextFormat DefaultResult { get; set; }

		[XmlElement( "DefaultTitle" )]
		[DataMember]
		public ChartTextFormat DefaultTitle { get; set; }

		[XmlElement( "DefaultPercentageText" )]
		[DataMember]
		public ChartTextFormat DefaultPercentageText { get; set; }
		#endregion
	}
}
