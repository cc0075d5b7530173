/*
 * Pairs a query's Guid id with a label and a type string, serialized under the keys id, label and
 * type.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ConditionBuilder
{
    [DataContract]
    public class ConditionBuilderQueryInfoWrapper
    {
        [JsonProperty("id")]
        [DataMember]
        public Guid Id { get; set; }

        [JsonProperty("label")]
        [DataMember]
        public string Label { get; set; }

        [JsonProperty("type")]
        [DataMember]
        public string Type { get; set; }
    }
}
