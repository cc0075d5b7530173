/*
 * Maps one business object's view, create, edit, delete and share privilege values to short JSON
 * keys. Null-value handling is set to ignore, so any nullable member left null is omitted when
 * written.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class BusinessObjectPrivilegeJson
    {
        [JsonProperty("pId")]
        public Guid? ProfileId { get; set; }

        /// <summary>
        /// Not nullable, so the id key is always written, and a missing key reads back as the
        /// type's default value.
        /// </summary>
        [JsonProperty("id")]
        public Guid BusinessObjectId { get; set; }

        [JsonProperty("name")]
        public string BusinessObjectName { get; set; }

        [JsonProperty("view")]
        public int? ViewPrivilegeId { get; set; }

        [JsonProperty("create")]
        public int? CreatePrivilegeId { get; set; }

        [JsonProperty("edit")]
        public int? EditPrivilegeId { get; set; }

        [JsonProperty("delete")]
        public int? DeletePrivilegeId { get; set; }

        [JsonProperty("share")]
        public int? SharePrivilegeId { get; set; }
    }
}
