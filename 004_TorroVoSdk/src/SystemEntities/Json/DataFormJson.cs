/*
 * Holds a data form's id, name, type number, security profile and label under short keys, exposing
 * the type also as an unserialized DataFormType enum.
 */
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataFormJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Not nullable, so the type key is always written and a missing key reads as 0.
        /// </summary>
        [JsonProperty("type")]
        public int FormTypeId { get; set; }

        [JsonProperty("profile")]
        public Guid? SecurityProfileId { get; set; }

        [JsonProperty("lblId")]
        public Guid? LabelId { get; set; }

        [JsonIgnore]
        public Enums.DataFormType DataFormType
        {
            get { return (Enums.DataFormType) FormTypeId; }
        }
    }
}
