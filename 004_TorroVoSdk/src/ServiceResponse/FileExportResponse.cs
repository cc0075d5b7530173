/*
 * Returns exported file bytes with a name and a media type.
 */
using LorvoVia.Foundation.Helpers;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class FileExportResponse : BaseServiceResponse
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public byte[] Data { get; set; }

        [DataMember]
        public string MediaType { get; set; }

        /// <summary>
        /// Computed on each read from MediaType via FileHelper.GetMimeType and, not being a data
        /// member, never serialized.
        /// </summary>
        public string MimeType { get { return FileHelper.GetMimeType(MediaType); } }
    }
}
