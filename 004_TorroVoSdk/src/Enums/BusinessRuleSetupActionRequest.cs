/*
 * All is fixed at 0 and so is the default; Client is 1 and Server 2.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum BusinessRuleSetupActionRequest
    {
        [EnumMember]
        All = 0,
        [EnumMember]
        Client,
        [EnumMember]
        Server
    }
}
