/*
 * Names RPC UUID status numbers; the members are not in numeric order.
 */
namespace LorvoVia.Foundation.Helpers
{
    internal enum RpcUuidCodes
    {
        RPC_S_OK = 0,
        RPC_S_UUID_LOCAL_ONLY = 1824,
        RPC_S_UUID_NO_ADDRESS = 1739
    }
}
