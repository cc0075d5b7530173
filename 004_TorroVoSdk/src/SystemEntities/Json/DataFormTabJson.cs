/*
 * Describes one tab of a data form under short JSON keys, with its form id, layout, order,
 * visibility, label and up to three column widths. Null members are not written.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataFormTabJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Non-nullable like Id, so frmId is always serialized even when never assigned.
        /// </summary>
        [JsonProperty("frmId")]
        public Guid FormId { get; set; }

        [JsonProperty("name")]
        public string UniqueName { get; set; }

        [JsonProperty("layout")]
        public int? Layout { get; set; }

        [JsonProperty("order")]
        public int? DisplayOrder { get; set; }

        [JsonProperty("visible")]
        public bool? Visible { get; set; }

        /// <summary>
        /// The widths are bare integers; no unit or total is enforced here.
        /// </summary>
        [JsonProperty("col1")]
        public int? Column1Width { get; set; }

        [JsonProperty("col2")]
        public int? Column2Width { get; set; }

        [JsonProperty("col3")]
        public int? Column3Width { get; set; }

        [JsonProperty("lblId")]
        public Guid? LabelId { get; set; }

        [JsonProperty("showlbl")]
        public bool? ShowLabel { get; set; }
    }
}
