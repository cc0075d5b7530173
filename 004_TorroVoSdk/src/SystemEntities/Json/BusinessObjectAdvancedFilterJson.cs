/*
 * Gives the JSON shape of an advanced filter on a business object field, using short keys and
 * skipping nulls. The display type is stored as an int and exposed as an enum view.
 */
using TorroVo.Sdk.Enums;
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class BusinessObjectAdvancedFilterJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("field")]
        public Guid BusinessObjectFieldId { get; set; }

        /// <summary>
        /// Not nullable, so an absent "dispType" key leaves 0.
        /// </summary>
        [JsonProperty("dispType")]
        public int FilterDisplayTypeId { get; set; }

        [JsonProperty("order")]
        public int? DisplayOrder { get; set; }

        [JsonProperty("lbl")]
        public Guid? LabelId { get; set; }

        [JsonProperty("bo")]
        public string FieldBusinessObjectName { get; set; }

        [JsonProperty("linkField")]
        public string ThisTableFieldName { get; set; }

        [JsonIgnore]
        public AdvancedFilterDisplayType DisplayType => (AdvancedFilterDisplayType)FilterDisplayTypeId;
    }
}
