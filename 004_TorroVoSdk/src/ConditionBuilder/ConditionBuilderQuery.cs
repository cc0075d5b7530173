/*
 * Represents a condition query as a tree. Each node names a business object and, when it is
 * reached through a relationship, the relationship field used. It keeps its filter rules in Rules
 * and nests further nodes in RelatedBusinessObjects. Serialize turns the whole tree into a string
 * through the shared Serializer helper, and the two ShouldSerialize methods drop keys that
 * Newtonsoft would otherwise write.
 */
using LorvoVia.Foundation.Helpers;
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.ConditionBuilder
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class ConditionBuilderQuery
    {
        [JsonProperty("identifier")]
        [DataMember]
        public string Identifier { get; set; }

        [JsonProperty("businessObject")]
        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [JsonProperty("displayName")]
        [DataMember]
        public string DisplayName { get; set; }

        [JsonProperty("description")]
        [DataMember]
        public string Description { get; set; }

        [JsonProperty("relationshipId")]
        [DataMember]
        public string RelationshipId { get; set; }

        [JsonProperty("relationshipFieldId")]
        [DataMember]
        public Guid? RelationshipFieldId { get; set; }

        [JsonProperty("relationshipFieldName")]
        [DataMember]
        public string RelationshipFieldName { get; set; }

        [JsonProperty("parental")]
        [DataMember]
        public bool Parental { get; set; }

        [JsonProperty("businessObjectIcon")]
        [DataMember]
        public string BusinessObjectIcon { get; set; }

        [JsonProperty("type")]
        [DataMember]
        public int Type { get; set; }

        [JsonProperty("rules")]
        [DataMember]
        public ConditionBuilderRule Rules { get; set; }

        [JsonProperty("relatedBusinessObjects")]
        [DataMember]
        public ConditionBuilderQuery[] RelatedBusinessObjects { get; set; }

        public string Serialize()
        {
            var result = Serializer.Serialize(this, true);

            return result;
        }

        /// <summary>
        /// Newtonsoft calls ShouldSerialize&lt;Property&gt; before writing each property, so a null
        /// RelationshipFieldId is left out of the JSON rather than written as null. The data
        /// contract serializer does not use this method.
        /// </summary>
        public bool ShouldSerializeRelationshipFieldId()
        {
            return RelationshipFieldId.HasValue;
        }

        /// <summary>
        /// Drops the parental key whenever it is false, so Newtonsoft writes it only when it is
        /// true.
        /// </summary>
        public bool ShouldSerializeParental()
        {
            return Parental;
        }
    }
}
