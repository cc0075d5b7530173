/*
 * Export scope values numbered 0 to 3, with Unknown as the zero default.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataExportType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        AllRecords,
        [EnumMember]
        CurrentPage,
        [EnumMember]
        SelectRecords
    }
}
