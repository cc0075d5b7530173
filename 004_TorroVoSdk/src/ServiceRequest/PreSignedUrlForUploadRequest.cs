/*
 * Describes a file to upload and the record field it is for; only FileName and FileSize get
 * explicit JSON names.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace TorroVo.Sdk.ServiceRequest {
    public class PreSignedUrlForUploadRequest {
        [JsonProperty("fileName")]
        public string FileName { get; set; }
        [JsonProperty("fileSize")]
        public int FileSize { get; set; }
        public Guid RecordId { get; set; }
        public string RecordTypeName { get; set; }
        public string FieldName { get; set; }

        /// <summary>
        /// File extension with dot. e.g. ".pdf"
        /// </summary>
        public string Extension {
            get {
                // Path.GetExtension gives an empty string for a name without a dot and null when
                // FileName is null.
                return Path.GetExtension(FileName);
            }
        }
    }
}
