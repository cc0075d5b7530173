/*
 * Display data for one linked record, serialized to JSON under single-letter property names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class LinkedDataDisplay
    {
        /// <summary>
        /// Both dictionaries start empty so callers can add entries without a null check.
        /// </summary>
        public LinkedDataDisplay()
        {
            DocumentFields = new Dictionary<Guid, string>();
            DocumentListFields = new Dictionary<Guid, EntityDataCollection>();
        }

        /// <summary>
        /// The single-letter JSON names must match on both the writing and the reading side, or the
        /// values will not round-trip.
        /// </summary>
        [JsonProperty("a")]
        public Guid LinkedRecordId { get; set; }

        [JsonProperty("b")]
        public string LinkedRecordTypeName { get; set; }

        [JsonProperty("c")]
        public string Title { get; set; }

        [JsonProperty("d")]
        public Dictionary<Guid, string> DocumentFields { get; set; }

        [JsonProperty("e")]
        public Dictionary<Guid, EntityDataCollection> DocumentListFields { get; set; }
    }
}
