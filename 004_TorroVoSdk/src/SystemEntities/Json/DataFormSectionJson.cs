/*
 * Describes one section of a data form under short JSON keys, tied to a tab through DataFormTabId,
 * with its layout, order, label and instructions settings. Null members are skipped on write.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataFormSectionJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("name")]
        public string UniqueName { get; set; }

        [JsonProperty("instrId")]
        public Guid? InstructionsId { get; set; }

        [JsonProperty("showInstr")]
        public bool? ShowInstructions { get; set; }

        [JsonProperty("layout")]
        public int? Layout { get; set; }

        [JsonProperty("order")]
        public int? DisplayOrder { get; set; }

        [JsonProperty("lblId")]
        public Guid? SectionLabelId { get; set; }

        [JsonProperty("showlbl")]
        public bool? ShowSectionLabel { get; set; }

        /// <summary>
        /// Nullable, so a section can be read without a tab id; the key is then absent from the
        /// written JSON.
        /// </summary>
        [JsonProperty("tabId")]
        public Guid? DataFormTabId { get; set; }

        [JsonProperty("visible")]
        public bool? Visible { get; set; }

        [JsonProperty("tabCol")]
        public int? TabColumnPosition { get; set; }
    }
}
