/*
 * Serializable data contract holding a website sitemap as a list of nodes plus its type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PublishedWebsiteSitemap
    {
        [DataMember]
        public List<PublishedWebsiteSitemapNode> Nodes { get; set; }

        /// <summary>
        /// An enum from the Enums namespace.
        /// </summary>
        [DataMember]
        public Enums.WebsiteSitemapType TypeId { get; set; }
    }
}
