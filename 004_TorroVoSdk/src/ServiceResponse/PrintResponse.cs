/*
 * Carries a single file with its name and also a Guid-keyed map of files, where each Guid appears
 * at most once, with API success and error state.
 */
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class PrintResponse : BaseApiResponse
    {
        [DataMember]
        public byte[] FileData { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public Dictionary<Guid, byte[]> FilesById { get; set; }
    }
}
