/*
 * Form kinds numbered by position, Unknown at 0 and the others at 1 to 3, each a data contract
 * member.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataFormType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        TorroVoWeb,
        [EnumMember]
        TorroVoMobile,
        [EnumMember]
        TorroVoPortal
    }
}
