/*
 * Request for the data views of a business object on a website, with a VisibleOnly flag.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class RetrieveDataViewListRequest
    {
        [DataMember]
        public Guid BusinessObjectId { get; set; }
        [DataMember]
        public Guid WebsiteId { get; set; }

        [DataMember]
        public bool VisibleOnly { get; set; }
    }
}
