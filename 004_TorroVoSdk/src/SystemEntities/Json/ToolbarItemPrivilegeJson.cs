/*
 * Lists the privileges tied to a toolbar item as compact JSON: the item id plus an optional
 * business object, privilege id and per-action privilege numbers.
 */
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json {
    [JsonObjectAttribute (ItemNullValueHandling = NullValueHandling.Ignore)]
    public class ToolbarItemPrivilegeJson {
        /// <summary>
        /// A non-nullable Guid, so with nulls ignored this is the one key always present.
        /// </summary>
        [JsonProperty ("item")]
        public Guid ToolbarItemId { get; set; }

        [JsonProperty ("boId")]
        public Guid? BusinessObjectId { get; set; }

        [JsonProperty ("prvId")]
        public Guid? PrivilegeId { get; set; }

        [JsonProperty ("view")]
        public int? ViewPrivilegeId { get; set; }

        [JsonProperty ("create")]
        public int? CreatePrivilegeId { get; set; }

        [JsonProperty ("edit")]
        public int? EditPrivilegeId { get; set; }

        [JsonProperty ("delete")]
        public int? DeletePrivilegeId { get; set; }

        [JsonProperty ("share")]
        public int? SharePrivilegeId { get; set; }

        [JsonProperty ("boBased")]
        public bool? BusinessObjectBased { get; set; }
    }
}
