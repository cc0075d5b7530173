using System;

using Newtonsoft.Json;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Create result
    /// </summary>
    public class CreateResult
    {
        /// <summary>
        /// Inserted id
        /// </summary>
        [JsonProperty("id")]
        public Guid? Id { get; set; }
    }
}
