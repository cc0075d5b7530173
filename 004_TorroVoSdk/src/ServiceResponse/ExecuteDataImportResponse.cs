/*
 * Adds nothing to the base service response; a data import result travels in the inherited
 * members.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class ExecuteDataImportResponse : BaseServiceResponse
    {
    }
}
