/*
 * Carries an API key and secret under the JSON names api_key and api_secret. The class can compare
 * two credential pairs and reject a pair in which either part is empty.
 */
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    public class ApiSecret
    {
        [JsonProperty("api_key")]
        public string Key { get; set; }

        [JsonProperty("api_secret")]
        public string Secret { get; set; }

        /// <summary>
        /// source must not be null. Both strings are compared ordinally and case-sensitively, so a
        /// difference in letter case makes the pairs unequal.
        /// </summary>
        public bool IsEqual(ApiSecret source)
        {
            return Key == source.Key && Secret == source.Secret;
        }

        public void Validate()
        {
            if (Key.IsEmpty())
                throw TorroVoException.ThrowApiAuthenticationFailed();
            if (Secret.IsEmpty())
                throw TorroVoException.ThrowApiAuthenticationFailed();
        }
    }
}
