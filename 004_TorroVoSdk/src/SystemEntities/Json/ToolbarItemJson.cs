/*
 * Describes a toolbar item as compact JSON with short keys; nullable members let unset flags and
 * numbers drop out of the output.
 */
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json {
    /// <summary>
    /// Null properties are omitted, so Id, a non-nullable Guid, is the only key always written.
    /// </summary>
    [JsonObjectAttribute (ItemNullValueHandling = NullValueHandling.Ignore)]
    public class ToolbarItemJson {
        [JsonProperty ("id")]
        public Guid Id { get; set; }

        [JsonProperty ("name")]
        public string Name { get; set; }

        [JsonProperty ("action")]
        public int? Action { get; set; }

        [JsonProperty ("lblId")]
        public Guid? LabelId { get; set; }

        /// <summary>
        /// The "titleId" key carries the tooltip id, so the JSON name differs from the property
        /// name.
        /// </summary>
        [JsonProperty ("titleId")]
        public Guid? TooltipId { get; set; }

        [JsonProperty ("url")]
        public string Url { get; set; }

        /// <summary>
        /// The mode and display flags are tri-state: null leaves the key absent rather than writing
        /// false.
        /// </summary>
        [JsonProperty ("createMode")]
        public bool? AvailableInCreateMode { get; set; }

        [JsonProperty ("inactiveMode")]
        public bool? AvailableInInactiveMode { get; set; }

        [JsonProperty ("order")]
        public int? DisplayOrder { get; set; }

        [JsonProperty ("passParam")]
        public bool? PassParameters { get; set; }

        [JsonProperty ("img")]
        public string ImageName { get; set; }

        [JsonProperty ("allPrv")]
        public bool? NeedAllPrivileges { get; set; }

        [JsonProperty ("func")]
        public string FunctionName { get; set; }

        [JsonProperty ("updateMode")]
        public bool? AvailableInUpdateMode { get; set; }

        [JsonProperty ("menu")]
        public bool? DisplayInActionMenu { get; set; }

        [JsonProperty ("disableOffline")]
        public bool? DisableInOfflineMode { get; set; }

        [JsonProperty ("drawer")]
        public bool? DisplayInDrawerMode { get; set; }
    }
}
