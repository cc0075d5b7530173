namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// The "theme" section of the chart options; an empty section keeps the chart library defaults.
	/// </summary>
	public class ChartTheme {
	}
}
