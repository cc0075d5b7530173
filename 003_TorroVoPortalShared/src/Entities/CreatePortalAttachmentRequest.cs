/*
 * Data contract describing an attachment to create: the website, the parent record id, the parent
 * field name, the business object table and the attachment name. Both ids are nullable, so either
 * may be left unset.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class CreatePortalAttachmentRequest
    {
        [DataMember]
        public Guid? WebsiteId
        {
            get;
            set;
        }
        [DataMember]
        public Guid? ParentId
        {
            get;
            set;
        }
        [DataMember]
        public string ParentFieldName
        {
            get;
            set;
        }
        [DataMember]
        public string BusinessObjectTableName
        {
            get;
            set;
        }
        [DataMember]
        public string Name
        {
            get;
            set;
        }
    }
}
