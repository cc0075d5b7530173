/*
 * Values numbered 0 to 2, with Unknown at 0.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ChartGroup
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        System,
        [EnumMember]
        User,
        /// <summary>
        /// Undefined shares value 0 with Unknown and lacks EnumMember.
        /// </summary>
        Undefined = Unknown
    }
}
