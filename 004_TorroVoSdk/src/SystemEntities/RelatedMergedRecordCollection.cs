/*
 * List of RelatedMergedRecord items whose XML form is a ChildRecords root holding one Record
 * element per item with no wrapper element; the list starts empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    [XmlRoot("ChildRecords")]
    public class RelatedMergedRecordCollection
    {
        public RelatedMergedRecordCollection()
        {
            Items = new List<RelatedMergedRecord>();
        }

        [DataMember]
        [XmlElement("Record")]
        public List<RelatedMergedRecord> Items { get; set; }
    }
}
