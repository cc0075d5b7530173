/*
 * Data contracts for a published splash screen: header text, icon, a grouping flag and a list of
 * items, each pointing to a page. Guid properties marked IgnoreDataMember stay out of the
 * serialized form, while SubHeaderId and ModuleId are serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedSplashScreen
    {

        [DataMember]
        public string Header { get; set; }
        [DataMember]
        public string SubHeader { get; set; }
        [DataMember]
        public string Icon { get; set; }
        [DataMember]
        public bool GroupByModule { get; set; }

        /// <summary>
        /// Not initialised here, so it is null until assigned.
        /// </summary>
        [DataMember]
        public List<PublishedSplashScreenItem> Items { get; set; }
        /// <summary>
        /// Excluded from the data contract, unlike SubHeaderId below, so it is lost after a
        /// serialize and deserialize round trip.
        /// </summary>
        [IgnoreDataMember]
        public Guid? HeaderId { get; set; }
        [DataMember]
        public Guid? SubHeaderId { get; set; }
    }

    [DataContract]
    public class PublishedSplashScreenItem
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string ImageName { get; set; }
        [DataMember]
        public string PageUrl { get; set; }
        [DataMember]
        public string Module { get; set; }
        [DataMember]
        public Guid? ModuleId { get; set; }
        [IgnoreDataMember]
        public Guid? DisplayNameId { get; set; }
        [IgnoreDataMember]
        public Guid? DescriptionId { get; set; }
        [IgnoreDataMember]
        public Guid? BusinessObjectId { get; set; }

    }
}
