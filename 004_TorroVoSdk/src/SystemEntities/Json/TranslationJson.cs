/*
 * Holds one translated text keyed by a language Guid, serialized as "lang" and "text" with nulls
 * omitted.
 */
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json {
    [JsonObjectAttribute (ItemNullValueHandling = NullValueHandling.Ignore)]
    public class TranslationJson {
        [JsonProperty ("lang")]
        public Guid Language { get; set; }

        [JsonProperty ("text")]
        public string Text { get; set; }
    }
}
