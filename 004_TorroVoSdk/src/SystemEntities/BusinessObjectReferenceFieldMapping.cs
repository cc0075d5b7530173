/*
 * Describes reference-field mappings for serialization. A root object holds a list of mappings,
 * and each mapping carries a parameter name, a query string and a list of source-to-target
 * field-name pairs. The constructors start both lists empty, so callers can add items without null
 * checks.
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
    public class BusinessObjectReferenceFieldMappings
    {
        public BusinessObjectReferenceFieldMappings()
        {
            BusinessObjectReferenceFieldMapping = new List<BusinessObjectReferenceFieldMapping>();
        }

        [XmlElement]
        [DataMember]
        public List<BusinessObjectReferenceFieldMapping> BusinessObjectReferenceFieldMapping { get; set; }
    }

    /// <summary>
    /// Unlike the root, this type has no [XmlRoot]. Its [XmlElement] list is written by
    /// XmlSerializer as repeated FieldMap elements with no wrapping element.
    /// </summary>
    [DataContract]
    public class BusinessObjectReferenceFieldMapping
    {
        public BusinessObjectReferenceFieldMapping()
        {
            FieldMap = new List<FieldMap>();
        }

        [XmlElement]
        [DataMember]
        public List<FieldMap> FieldMap { get; set; }
        [DataMember]
        public string ParameterName { get; set; }
        [DataMember]
        public string Query { get; set; }
    }

    [DataContract]
    public class FieldMap
    {
        [DataMember]
        public string SourceFieldName { get; set; }
        [DataMember]
        public string TargetFieldName { get; set; }
    }
}
