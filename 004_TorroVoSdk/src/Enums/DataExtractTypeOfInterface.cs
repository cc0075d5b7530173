/*
 * Values 1 to 3 are set explicitly, so zero has no member.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataExtractTypeOfInterface
    {   
        [EnumMember]
        Interface = 1,
        [EnumMember]
        DataReturn = 2,
        [EnumMember]
        DataExtract = 3
    }
}
