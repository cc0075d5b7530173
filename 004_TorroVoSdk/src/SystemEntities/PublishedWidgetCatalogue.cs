/*
 * Data contract entry naming a widget catalogue item by id and name, with the name of its HTML
 * resource.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedWidgetCatalogue
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string HtmlResourceName { get; set; }
    }
}
