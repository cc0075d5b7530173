using System;
using System.IO;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    /// <summary>
    /// Upload of one file to attach to a business object record.
    /// </summary>
    [DataContract]
    public class PortalFileUploadRequest : RequestBase
    {
        /// <summary>
        /// Autonumber object in CWO to associate the file to, e.g. Case or Note
        /// </summary>
        [DataMember]
        public string BusinessObject { get; set; }

        /// <summary>
        /// Id of the attachment
        /// </summary>
        [DataMember]
        public Guid? AttachmentId { get; set; }

        /// <summary>
        /// Id of the business entity instance in CW the file will be associated to
        /// </summary>
        [DataMember]
        public Guid? ParentId { get; set; }

        /// <summary>
        /// Name of the field to associate the file to, e.g. cqr_case
        /// </summary>
        [DataMember]
        public string ParentFieldName { get; set; }

        /// <summary>
        /// The file data as a stream
        /// </summary>
        [DataMember]
        public Stream FileStream { get; set; }

        /// <summary>
        /// The name of the file
        /// </summary>
        [DataMember]
        public string FileName { get; set; }
    }
}
