/*
 * Holds a published navigation tree. A sitemap has groups, each group has subgroups, and each
 * subgroup has nodes that point at a business object, a page or view name, or a data view. The
 * sitemap also records a home screen id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedSitemap
    {

        [DataMember]
        public List<PublishedSitemapGroup> Groups { get; set; }

        [DataMember]
        public Guid HomeScreenId { get; set; }
    }


    [DataContract]
    public class PublishedSitemapGroup
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Image { get; set; }

        /// <summary>
        /// TitleId here and in the other classes is IgnoreDataMember, so data-contract output
        /// carries Title but not the id; a node's BusinessObjectId is left out the same way. The
        /// Groups, SubGroups and Nodes lists have no initializer and stay null until assigned.
        /// </summary>
        [IgnoreDataMember]
        public Guid TitleId { get; set; }

        [DataMember]
        public List<PublishedSitemapSubGroup> SubGroups { get; set; }
    }

    [DataContract]
    public class PublishedSitemapNode
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public string ImageName { get; set; }

        [DataMember]
        public string TargetPageOrViewName { get; set; }

        [IgnoreDataMember]
        public Guid? TitleId { get; set; }

        [IgnoreDataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public Guid? DataViewId { get; set; }
    }

    [DataContract]
    public class PublishedSitemapSubGroup
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [IgnoreDataMember]
        public Guid TitleId { get; set; }

        [DataMember]
        public List<PublishedSitemapNode> Nodes { get; set; }
    }

}
