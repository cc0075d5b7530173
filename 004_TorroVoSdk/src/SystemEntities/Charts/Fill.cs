namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// The "fill" section of the chart options; an empty section keeps the chart library defaults.
	/// </summary>
	public class Fill {
	}
}
