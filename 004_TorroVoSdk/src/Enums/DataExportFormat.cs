/*
 * There is no Unknown member, so Excel, value 0, is the default.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataExportFormat
    {
        [EnumMember]
        Excel,
        [EnumMember]
        Csv
    }
}
