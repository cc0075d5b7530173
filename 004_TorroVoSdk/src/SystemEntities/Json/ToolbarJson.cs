/*
 * Gives the JSON shape of a toolbar: an id plus two raw type ids, each read back through an enum
 * view.
 */
using TorroVo.Sdk.Enums;
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class ToolbarJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Derived views kept out of the JSON by JsonIgnore; the int properties below hold the
        /// stored values.
        /// </summary>
        [JsonIgnore]
        public ToolbarType ToolbarForType => (ToolbarType)ToolbarForTypeId;

        [JsonIgnore]
        public ToolbarApplicationType ApplicationType => (ToolbarApplicationType)ApplicationTypeId;
                
        /// <summary>
        /// Not nullable: an absent key reads as 0, which then casts to enum value 0.
        /// </summary>
        [JsonProperty("type")]
        public int ToolbarForTypeId { get; set; }

        [JsonProperty("app")]
        public int ApplicationTypeId { get; set; }
    }
}
