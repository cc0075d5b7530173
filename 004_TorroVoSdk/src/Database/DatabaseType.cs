/*
 * Lists database engine kinds; Unknown is zero, so an unset value reads as Unknown.
 */
namespace TorroVo.Sdk.Database
{
	public enum DatabaseType
	{
		Unknown = 0,
		SqlServer = 1,
		AuroraMySql = 2,
		AzureSql = 3
	}
}
