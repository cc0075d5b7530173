namespace TorroVo.Sdk.Database
{
	/// <summary>
	/// The connection details the platform hands to IDatabaseConnectionInfoManager.SetDatabaseConnectionInfo.
	/// </summary>
	public class DatabaseConnectionInfo
	{
	}
}
