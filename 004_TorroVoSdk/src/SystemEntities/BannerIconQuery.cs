/*
 * Holds a list of query strings plus two flags, marked for both XML serialization and
 * data-contract serialization; the constructor starts the list empty rather than null.
 */
using LorvoVia.Foundation.Interface;

using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [XmlRoot]
    [DataContract]
    public class BannerIconQuery
    {
        public BannerIconQuery()
        {
            Query = new List<string>();
        }

        [XmlElement]
        [DataMember]
        public List<string> Query { get; set; }
        [XmlAttribute]
        [DataMember]
        public bool CountBased { get; set; }
        [XmlAttribute]
        [DataMember]
        public bool FieldBased { get; set; }
    }
}
