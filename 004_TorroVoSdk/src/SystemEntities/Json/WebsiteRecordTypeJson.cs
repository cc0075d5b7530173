/*
 * Gives the JSON shape of the settings for one record type on a website: optional create,
 * retrieve, retrieve-many and update permissions, a data view id, flags for secure, consent and
 * visible, and the record type id. Every property is nullable, so unset values are left out of the
 * JSON.
 */
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class WebsiteRecordTypeJson
    {
        /// <summary>
        /// A missing key reads as null rather than false, so the code that reads this decides what
        /// null means.
        /// </summary>
        [JsonProperty("create")]
        public bool? CanCreate { get; set; }

        [JsonProperty("retrieve")]
        public bool? CanRetrieveById { get; set; }

        [JsonProperty("retrieveMany")]
        public bool? CanRetrieveMultiple { get; set; }

        [JsonProperty("update")]
        public bool? CanUpdate { get; set; }

        [JsonProperty("view")]
        public Guid? DataViewId { get; set; }

        [JsonProperty("secure")]
        public bool? IsSecure { get; set; }

        [JsonProperty("consent")]
        public bool? IsValidForConsent { get; set; }

        [JsonProperty("visible")]
        public bool? IsVisible { get; set; }

        [JsonProperty("typeId")]
        public Guid? RecordTypeId { get; set; }
    }
}
