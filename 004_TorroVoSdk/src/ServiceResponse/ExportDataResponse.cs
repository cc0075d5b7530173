/*
 * Adds a flag to a file export that says whether more records remain.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class ExportDataResponse : FileExportResponse
    {
        [DataMember]
        public bool HasMoreRecords { get; set; }
    }
}
