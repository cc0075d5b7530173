/*
 * Filter display modes numbered 0 to 4 in declaration order, with Unknown as the zero default.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum AdvancedFilterDisplayType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Default,
        [EnumMember]
        DateRange,
        [EnumMember]
        TextField,
        [EnumMember]
        MultiSelect
    }
}
