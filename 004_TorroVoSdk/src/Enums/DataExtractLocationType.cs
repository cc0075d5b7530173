/*
 * Two fixed values, 1 and 2, so zero matches no member.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataExtractLocationType
    {
        [EnumMember]
        SharedFolder = 1,
        [EnumMember]
        DataExtractFiles = 2
    }
}
