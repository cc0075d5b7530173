/*
 * Lists, for one navigation item, an optional business object and privilege id, five integer
 * privilege values and a business-object-based flag, all under short keys. Null members are
 * omitted.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class NavigationItemPrivilegeJson
    {
        /// <summary>
        /// Non-nullable, so the item key is always written.
        /// </summary>
        [JsonProperty("item")]
        public Guid NavigationItemId { get; set; }

        [JsonProperty("boId")]
        public Guid? BusinessObjectId { get; set; }

        [JsonProperty("prvId")]
        public Guid? PrivilegeId { get; set; }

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

        [JsonProperty("boBased")]
        public bool? BusinessObjectBased { get; set; }
    }
}
