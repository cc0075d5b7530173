/*
 * Carries a field type, label, tooltip, control name and business object field. Every property is
 * a DataMember, so a data-contract serializer writes all five.
 */
using TorroVo.Sdk;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedMailMergeFilter
    {
        [DataMember]
        public BusinessObjectFieldType FieldType { get; set; }
        [DataMember]
        public string Label { get; set; }
        [DataMember]
        public string Tooltip { get; set; }
        [DataMember]
        public string ControlName { get; set; }
        [DataMember]
        public BusinessObjectField Field { get; set; }
    }
}
