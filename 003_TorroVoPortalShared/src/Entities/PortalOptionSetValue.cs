/*
 * One choice in a field's PicklistValues: Id and Text, plus string forms of its decimal and
 * integer values. Its Selected flag is left out of the output when false.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalOptionSetValue
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool Selected { get; set; }

        [DataMember]
        public string OptionDecimalValue { get; set; }

        [DataMember]
        public string OptionIntegerValue { get; set; }
    }
}
