/*
 * A published FAQ entry with id, SEO name, title and contents. It names its category by the string
 * CategorySEOName rather than by the category's Guid.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PublishedFaq
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string SEOName { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Contents { get; set; }

        [DataMember]
        public string CategorySEOName { get; set; }
    }
}
