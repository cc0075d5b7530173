/*
 * The JSON shape of a link on a grid column, written under short names such as relId and target.
 * Because of ItemNullValueHandling.Ignore, null properties are left out of the output.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.SystemEntities
{
    [ExcludeFromCodeCoverage]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class GridColumnLink
    {
        /// <summary>
        /// FieldId and TargetId are not nullable, so they are always written, as an empty Guid when
        /// unset. Id, Name, RelationshipId and UseFieldId are dropped when null.
        /// </summary>
        [JsonProperty("id")]
        public Guid? Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// field
        /// </summary>
        [JsonProperty("field")]
        public Guid FieldId { get; set; }
        /// <summary>
        /// relId
        /// </summary>
        [JsonProperty("relId")]
        public Guid? RelationshipId { get; set; }
        /// <summary>
        /// target
        /// </summary>
        [JsonProperty("target")]
        public Guid TargetId { get; set; }
        /// <summary>
        /// useFieldId
        /// </summary>
        [JsonProperty("useFieldId")]
        public bool? UseFieldId { get; set; }
    }
}
