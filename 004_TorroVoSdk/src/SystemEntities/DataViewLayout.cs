/*
 * Holds a data view's list of columns and turns it into a string and back through the shared
 * Serializer helper.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Helpers;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    [XmlType(TypeName = "Layout")]
    public class DataViewLayout
    {
        /// <summary>
        /// DataViewId, ViewType and ViewFor are XmlIgnore, so XmlSerializer output leaves them out
        /// while data contracts keep them. After an XmlSerializer round trip these three stay at
        /// their defaults until the caller sets them.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public Guid DataViewId { get; set; }

        [DataMember]
        [XmlIgnore]
        public DataViewType ViewType { get; set; }

        [DataMember]
        [XmlIgnore]
        public ViewForType ViewFor { get; set; }

        [DataMember]
        public List<DataViewColumn> Columns { get; set; }

        public void Validate()
        {
        }

        public string Serialize()
        {
            return Serializer.Serialize(this, true);
        }

        public static DataViewLayout Deserialize(string xml)
        {
            return Serializer.Deserialize<DataViewLayout>(xml);
        }
    }
}
