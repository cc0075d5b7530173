/*
 * Data-contract record describing a stored file by name, extension, size and FileType, and linking
 * it to a record, table name and field name. FileType is the only member that cannot be null.
 */
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{

    [DataContract]
    public class FileMetadata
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



    }
}
