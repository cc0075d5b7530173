using Newtonsoft.Json;

namespace TorroVo.Portal.Shared.Helpers
{
    /// <summary>
    /// JSON through Newtonsoft.Json with its default settings, so JsonProperty names and
    /// ShouldSerialize methods apply.
    /// </summary>
    public static class JsonSerializer
    {
        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
