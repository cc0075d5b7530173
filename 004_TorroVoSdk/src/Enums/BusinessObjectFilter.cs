/*
 * A Flags enum, so values combine bitwise; Unknown 0 means no flag is set.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    [Flags]
    public enum BusinessObjectFilter
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        EnabledForAdvancedSearch = 1,
    }
}
