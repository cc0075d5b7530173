/*
 * Values are fixed at 1 and 2, which leaves 0 without a member.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataExtractSequentialNamingType
    {
        [EnumMember]
        DateTime = 1,
        [EnumMember]
        Number = 2
    }
}
