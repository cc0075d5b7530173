/*
 * Data contract for a rich-text block with an id, a content string and an optional content type
 * number.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PublishedWebsiteRichtextContent
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Content { get; set; }

        /// <summary>
        /// Null when no content type is set.
        /// </summary>
        [DataMember]
        public int? ContentTypeId { get; set; }
    }
}
