namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// The "noData" section of the chart options; an empty section keeps the chart library defaults.
	/// </summary>
	public class NoData {
	}
}
