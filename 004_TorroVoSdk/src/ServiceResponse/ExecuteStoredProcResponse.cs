/*
 * Adds nothing to the base response, so callers read only its error state.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class ExecuteStoredProcResponse : BaseServiceResponse
    {

    }
}
