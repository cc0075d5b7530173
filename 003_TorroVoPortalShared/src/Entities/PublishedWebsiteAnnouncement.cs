/*
 * Data contract for one website announcement with an id, name, contents and optional expiry.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PublishedWebsiteAnnouncement
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Contents { get; set; }

        /// <summary>
        /// Null means no expiry is set. PublishedOn is kept as a string, not a DateTime.
        /// </summary>
        [DataMember]
        public DateTime? ExpiresOn { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string PublishedOn { get; set; }
    }
}
