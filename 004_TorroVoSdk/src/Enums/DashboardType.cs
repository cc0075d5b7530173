/*
 * Dashboard kinds numbered 0 to 4 in declaration order, with Unknown at 0; each is an EnumMember.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DashboardType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        System,
        [EnumMember]
        User,
        [EnumMember]
        Shared,
        [EnumMember]
        Summary
    }
}
