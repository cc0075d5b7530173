/*
 * The JSON description of a list view column: a string id, a label and a field type. Names are
 * written in lower case, and null values are omitted.
 */
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.SystemEntities
{
    [ExcludeFromCodeCoverage]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class ListViewColumn
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// label
        /// </summary>
        [JsonProperty("label")]
        public string Label { get; set; }
        /// <summary>
        /// FieldType is not nullable, so it is always written, even when unset.
        /// </summary>
        [JsonProperty("fieldType")]
        public BusinessObjectFieldType FieldType { get; set; }
    }
}
