namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// The "toolbar" section of the chart settings; an empty section keeps the chart library defaults.
	/// </summary>
	public class ChartToolbar {
	}
}
