using System.Runtime.Serialization;

using Newtonsoft.Json;

using LorvoVia.Foundation.Helpers;
using Newtonsoft.Json.Serialization;
using JsonSerializer = LorvoVia.Foundation.Helpers.JsonSerializer;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Base Api response
    /// </summary>
    [DataContract]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class BaseApiResponse
    {
        /// <summary>
        /// Api call success
        /// </summary>
        [DataMember]
        public bool Success { get; set; }

        /// <summary>
        /// Error message. This is useful for displaying errors to the user
        /// </summary>
        [DataMember]
        public string Error { get; set; }


        /// <summary>
        /// Error code. This is useful for identifying certain calls and taking certain actions when they occur client side. i.e. TWO_STEP_AUTH_ENABLED
        /// </summary>
        [DataMember]
        public string ErrorCode { get; set; }

        /// <summary>
        /// Identifies unauthorised access
        /// </summary>
        [DataMember]
        public bool UnauthorisedAccess { get; set; }

        /// <summary>
        /// Identifies invalid access token
        /// </summary>
        [DataMember]
        public bool? InvalidAccessToken { get; set; }

        /// <summary>
        /// Return a json representation of the response
        /// </summary>
        /// <returns></returns>
        public string ToJson()
        {
            // Uses the helper serializer's own settings, so property names appear as declared,
            // such as ErrorCode.
            return JsonSerializer.Serialize<BaseApiResponse>(this);
        }

        /// <summary>
        /// Return a json representation of the response
        /// </summary>
        /// <returns></returns>
        public string ToJsonCamelCase()
        {
            // The camel case resolver renames properties in the output, so ErrorCode becomes
            // errorCode and Success becomes success.
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };

            return JsonSerializer.Serialize(this, jsonSettings);
        }

        /// <summary>
        /// Return a generic error message
        /// </summary>
        /// <returns></returns>
        public static BaseApiResponse GetGenericError()
        {
            // Success keeps its default of false, so callers see the generic error as a failed
            // call.
            return new BaseApiResponse { Error = "Error occured." };
        }
    } 
}
