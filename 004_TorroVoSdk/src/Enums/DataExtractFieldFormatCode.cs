/*
 * Format codes have fixed values in two bands, 1 to 6 and 10 to 13, and no zero member.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataExtractFieldFormatCode
    {
        [EnumMember]
        NumericsDecimal = 1,
        [EnumMember]
        NumericsInteger = 2,
        [EnumMember]
        NumericsPence = 3,
        [EnumMember]
        NumericsDecimalWithoutSign = 4,
        [EnumMember]
        NumericsSign = 5,
        [EnumMember]
        NumericsDecimalOppositeSign = 6,
        /// <summary>
        /// The Date members start at 10, which leaves 7 to 9 unused.
        /// </summary>
        [EnumMember]
        DateDMY = 10,
        [EnumMember]
        DateYMD = 11,
        [EnumMember]
        DateDDMMMYY = 12,
        [EnumMember]
        DateDDMMMYYYY = 13
    }
}
