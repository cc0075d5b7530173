/*
 * An FAQ category with a Guid id, a display name, and the SEO name, the same kind of key
 * PublishedFaq stores in CategorySEOName.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PublishedFaqCategory
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string SEOName { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
