/*
 * Provider values numbered 0 to 4 by position, with Unknown first and AdvancedSSO last, all
 * serialized by member name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum AuthenticationProviderType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Internal,
        [EnumMember]
        ActiveDirectory,
        [EnumMember]
        AzureActiveDirectory,
        [EnumMember]
        AdvancedSSO
    }
}
