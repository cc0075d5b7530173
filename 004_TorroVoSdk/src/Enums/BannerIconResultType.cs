/*
 * Values numbered 0 to 2, with Unknown at 0.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum BannerIconResultType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Count,
        [EnumMember]
        Field,
        /// <summary>
        /// None shares value 0 with Unknown and carries no EnumMember.
        /// </summary>
        None = Unknown
    }
}
