/*
 * Describes one field a condition builder can filter on. Its JSON keys give the field's id, label
 * and option group, its type and input kind, and the operators it allows along with a default. The
 * getter and setter names are held as plain strings.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ConditionBuilder
{
    [DataContract]
    public class ConditionBuilderField
    {
        [JsonProperty("id")]
        [DataMember]
        public string Id { get; set; }

        [JsonProperty("label")]
        [DataMember]
        public string Label { get; set; }

        [JsonProperty("optgroup")]
        [DataMember]
        public string OptGroup { get; set; }

        [JsonProperty("type")]
        [DataMember]
        public string Type { get; set; }

        [JsonProperty("input")]
        [DataMember]
        public string Input { get; set; }

        /// <summary>
        /// Validation and Values are typed object, so any JSON shape passes through as whatever
        /// Newtonsoft builds for an untyped member, such as a JObject or JArray, and callers must
        /// check the runtime type.
        /// </summary>
        [JsonProperty("validation")]
        [DataMember]
        public object Validation { get; set; }

        [JsonProperty("values")]
        [DataMember]
        public object Values { get; set; }

        [JsonProperty("data")]
        [DataMember]
        public ConditionBuilderRuleData Data { get; set; }

        [JsonProperty("valueGetter")]
        [DataMember]
        public string ValueGetter { get; set; }

        [JsonProperty("valueSetter")]
        [DataMember]
        public string ValueSetter { get; set; }
        
        [JsonProperty("operators")]
        [DataMember]
        public string[] Operators { get; set; }

        /// <summary>
        /// This is the only key in this type written in snake case.
        /// </summary>
        [JsonProperty("default_operator")]
        [DataMember]
        public string DefaultOperator { get; set; }
    }
}
