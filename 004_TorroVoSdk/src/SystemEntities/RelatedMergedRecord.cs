/*
 * Groups record ids under one table and field; in XML the root is Record, the table and field
 * become type and field attributes, and Ids starts empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    [XmlRoot("Record")]
    public class RelatedMergedRecord
    {
        public RelatedMergedRecord()
        {
            Ids = new List<Guid>();
        }

        [DataMember]
        [XmlAttribute("type")]
        public string TableName { get; set; }

        [DataMember]
        [XmlAttribute("field")]
        public string FieldName { get; set; }

        [DataMember]
        public List<Guid> Ids { get; set; }
    }
}
