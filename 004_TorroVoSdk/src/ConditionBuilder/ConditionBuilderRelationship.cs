/*
 * Describes a relationship as the condition builder lists it: the relationship id, the related
 * object's id under the key id, the linking field's id and name, a parental flag, a label, an icon
 * and a type.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ConditionBuilder
{
    [DataContract]
    public class ConditionBuilderRelationship
    {
        [JsonProperty("relationshipId")]
        [DataMember]
        public string RelationshipId { get; set; }

        [JsonProperty("id")]
        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        /// <summary>
        /// This is a plain Guid, unlike the Guid? on ConditionBuilderQuery. It is always written,
        /// and it stays Guid.Empty when the JSON has no such key.
        /// </summary>
        [JsonProperty("relationshipFieldId")]
        [DataMember]
        public Guid RelationshipFieldId { get; set; }

        [JsonProperty("relationshipFieldName")]
        [DataMember]
        public string RelationshipFieldName { get; set; }

        [JsonProperty("parental")]
        [DataMember]
        public bool Parental { get; set; }

        [JsonProperty("label")]
        [DataMember]
        public string Label { get; set; }

        [JsonProperty("iconName")]
        [DataMember]
        public string IconName { get; set; }

        [JsonProperty("type")]
        [DataMember]
        public int Type { get; set; }
    }
}
