/*
 * Data type codes in declaration order run from Unknown 0 to Long 10; Long follows Time 9, so it
 * is not next to Integer 4.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Text,
        [EnumMember]
        Date,
        [EnumMember]
        DateTime,
        [EnumMember]
        Integer,
        [EnumMember]
        Decimal,
        [EnumMember]
        Money,
        [EnumMember]
        Boolean,
        [EnumMember]
        UniqueIdentifier,
        [EnumMember]
        Time,
        [EnumMember]
        Long
    }
}
