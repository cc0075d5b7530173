namespace TorroVo.Sdk.Interface
{
    public interface IDataMigrationPlugin
    {
        /// <summary>
        /// Implement this method to create your own logic for integration processing
        /// </summary>
        /// <param name="context"></param>
        bool Execute(IDataMigrationPluginContext context);
    }
}
