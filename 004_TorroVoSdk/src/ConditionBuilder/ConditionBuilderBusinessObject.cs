/*
 * Carries one business object's identity, display names, icon and parent id field name for a
 * condition builder, serialized both as JSON and as a data contract.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ConditionBuilder
{
    [DataContract]
    public class ConditionBuilderBusinessObject
    {
        [JsonProperty("id")]
        [DataMember]
        public Guid Id { get; set; }

        [JsonProperty("name")]
        [DataMember]
        public string Name { get; set; }

        [JsonProperty("singularName")]
        [DataMember]
        public string SingularName { get; set; }

        [JsonProperty("pluralName")]
        [DataMember]
        public string PluralName { get; set; }

        [JsonProperty("iconName")]
        [DataMember]
        public string IconName { get; set; }

        [JsonProperty("parentIdFieldName")]
        [DataMember]
        public string ParentIdFieldName { get; set; }

        /// <summary>
        /// With no JsonProperty, Newtonsoft writes this member under its own name, RelationshipId,
        /// under the default contract resolver, unlike the camel-case keys above.
        /// </summary>
        [DataMember]
        public Guid? RelationshipId { get; set; }
    }
}
