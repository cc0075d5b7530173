/*
 * Names the stages at which install scripts run, numbered 1 to 4 in declared order.
 */
namespace TorroVo.Sdk.TenantConfig.Entities.Install
{
    public enum ScriptExecutionStage
    {
        ConfigDatabase = 1,
        PreImportProduct = 2,
        PostImportProduct = 3,
        PostImportDataPackage = 4
    }
}
