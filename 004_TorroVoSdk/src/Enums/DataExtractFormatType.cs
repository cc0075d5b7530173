/*
 * Values 1 to 4 are set explicitly; the DoubleQuotes variants take 3 and 4, after CSV and TXT.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataExtractFormatType
    {
        [EnumMember]
        CSV = 1,
        [EnumMember]
        TXT = 2,
        [EnumMember]
        CSV_DoubleQuotes = 3,
        [EnumMember]
        TXT_DoubleQuotes = 4
    }
}
