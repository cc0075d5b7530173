/*
 * Extends the plugin context with print, portal and forms metadata managers and a writer-node
 * switch. It also adds begin, commit and rollback transaction calls and an InTransaction flag.
 */
namespace TorroVo.Sdk.Interface
{
    public interface ICodeHandlerContext : IPluginContext
    {
        IPrintManager PrintManager { get; }
        IPortalUserContext PortalUserContext { get; }
        IPortalManager PortalManager { get; }
        IFormsMetadataManager FormsMetadataManager { get; }
        void ForceWriterNode(bool forceWriterNode);
        bool InTransaction { get; }
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
    }
}
