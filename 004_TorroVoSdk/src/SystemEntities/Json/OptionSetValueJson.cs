/*
 * Gives the JSON shape of one option set value, with short keys and nulls skipped. Besides the
 * text and code, it carries an optional decimal weight, a numeric code, an availability flag for
 * new records, a start and end date, and a localized text id.
 */
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class OptionSetValueJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("order")]
        public int? DisplayOrder { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// The decimal weight is stored under the key "deccode", apart from the int under "val".
        /// </summary>
        [JsonProperty("deccode")]
        public decimal? Weightage { get; set; }

        [JsonProperty("valid")]
        public bool? AvailableForNewRecords { get; set; }

        [JsonProperty("val")]
        public int? NumericCode { get; set; }

        /// <summary>
        /// Both dates are nullable, so either end of the range may be absent.
        /// </summary>
        [JsonProperty("start")]
        public DateTime? StartDate { get; set; }

        [JsonProperty("end")]
        public DateTime? EndDate { get; set; }

        [JsonProperty("locid")]
        public Guid? LocalizedTextId { get; set; }
    }
}
