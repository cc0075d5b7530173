using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// Series data for dynamic charts
	/// </summary>
	[DataContract]
	[XmlRoot( "Series" )]
	public class SeriesConfiguration {
		/// <summary>
		/// Series display label given by the user
		/// </summary>
		[XmlAttribute( "SeriesLabel" )]
		[DataMember]
		public string SeriesLabel { get; set; }

		/// <summary>
		/// How the series field is aggregated
		/// </summary>
		[XmlAttribute( "ResultType" )]
		[DataMember]
		public QueryGroupResultType ResultType { get; set; }

		/// <summary>
		/// Chart type of this series in a mixed chart, for example "line"; empty uses the chart's type
		/// </summary>
		[XmlAttribute( "ChartType" )]
		[DataMember]
		public string ChartType { get; set; }

		#region From report
		/// <summary>
		/// Report component series
		/// </summary>
		[XmlIgnore]
		public string ChartSeries { get; set; }

		/// <summary>
		/// Field display label
		/// </summary>
		[XmlIgnore]
		public string FieldLabel { get; set; }
		#endregion

		/// <summary>
		/// The user's label, or the field label when none is given
		/// </summary>
		public string GetSeriesLabel() {
			return SeriesLabel.IsNotEmpty() ? SeriesLabel : FieldLabel;
		}
	}
}
