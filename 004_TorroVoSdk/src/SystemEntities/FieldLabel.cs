/*
 * Serializable pairing of a field name with its label.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using System.Runtime.Serialization;

    [DataContract]
    public class FieldLabel
    {
        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string Label { get; set; }
    }
}
