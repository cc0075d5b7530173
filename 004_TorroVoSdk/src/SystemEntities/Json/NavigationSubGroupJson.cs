/*
 * Describes one navigation subgroup tied to a group by GroupId, with label, privilege, display
 * order and a text-ordering flag. Nullable members left null are not serialized.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class NavigationSubGroupJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Always written, since a Guid cannot be null.
        /// </summary>
        [JsonProperty("grpId")]
        public Guid GroupId { get; set; }

        [JsonProperty("name")]
        public string UniqueName { get; set; }

        [JsonProperty("lblId")]
        public Guid? LabelId { get; set; }

        [JsonProperty("prvId")]
        public Guid? PrivilegeId { get; set; }

        [JsonProperty("order")]
        public int? DisplayOrder { get; set; }

        [JsonProperty("byText")]
        public bool? OrderByText { get; set; }
    }
}
