/*
 * Describes an operator a condition builder offers: its type key and label, how many inputs it
 * takes, whether it accepts several values, and its apply_to list, with snake-case JSON keys for
 * the last three.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ConditionBuilder
{
    [DataContract]
    public class ConditionBuilderOperator
    {
        [JsonProperty("type")]
        [DataMember]
        public string Type { get; set; }

        [JsonProperty("label")]
        [DataMember]
        public string Label { get; set; }

        [JsonProperty("nb_inputs")]
        [DataMember]
        public int NbInputs { get; set; }

        [JsonProperty("multiple")]
        [DataMember]
        public bool Multiple { get; set; }

        [JsonProperty("apply_to")]
        [DataMember]
        public string[] ApplyTo { get; set; }
    }
}
