namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// The "plotOptions" section of pie and donut charts; an empty section keeps the chart library defaults.
	/// </summary>
	public class PieChartPlotOption {
	}
}
