/*
 * Holds a dashboard's list of widgets and turns it into a string and back through the shared
 * Serializer helper, which handles both directions.
 */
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
    public class DashboardLayout
    {
        [DataMember]
        public List<DashboardWidget> Widgets { get; set; }

        public string Serialize()
        {
            return Serializer.Serialize(this, true);
        }

        public static DashboardLayout Deserialize(string xml)
        {
            return Serializer.Deserialize<DashboardLayout>(xml);
        }       
    }
}
