/*
 * Describes a retrieved file, its metadata, and the record and field it belongs to, and can turn
 * itself into a package file.
 */
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RetrieveFileResponse : BaseServiceResponse
    {
        [DataMember]
        public Guid? Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Extension { get; set; }
        [DataMember]
        public int? FileSize { get; set; }
        [DataMember]
        public Guid? BusinessObjectRecordId { get; set; }
        [DataMember]
        public string BusinessObjectTableName { get; set; }
        [DataMember]
        public string BusinessObjectFieldName { get; set; }
        [DataMember]
        public FileType FileType { get; set; }
        [DataMember]
        public byte[] Data { get; set; }
        /// <summary>
        /// Has no DataMember attribute, so data contract serialization leaves the stream out and
        /// only Data travels that way.
        /// </summary>
        public Stream DataStream { get; set; }

        /// <summary>
        /// Id and BusinessObjectRecordId must have values, because Value throws
        /// InvalidOperationException on null. A null FileSize becomes 0. BusinessObjectTableName is
        /// copied into BusinessObjectName, and the same Data array is shared rather than copied.
        /// </summary>
        internal SystemEntities.PackageFile ToPackageFile()
        {
            return new SystemEntities.PackageFile()
            {
                FileId = Id.Value,
                BusinessObjectFieldName = BusinessObjectFieldName,
                RecordId = BusinessObjectRecordId.Value,
                BusinessObjectName = BusinessObjectTableName,
                Extension = Extension,
                Data = Data,
                FileSize = FileSize.GetValueOrDefault(),
                Name = Name,
                FileType = FileType
            };
        }
    }
}
