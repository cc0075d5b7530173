/*
 * Result of a reCAPTCHA verification, read with Newtonsoft.Json.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TorroVo.Portal.Shared.Entities
{
    public class ReCaptchaValidationResult
    {
        public bool Success { get; set; }
        public string HostName { get; set; }
        
        /// <summary>
        /// JsonProperty maps JSON keys that are not valid C# names, such as challenge_ts and
        /// error-codes.
        /// </summary>
        [JsonProperty("challenge_ts")]
        public string TimeStamp { get; set; }

        [JsonProperty("error-codes")]
        public List<string> ErrorCodes { get; set; }
    }
}
