namespace LorvoVia.Foundation.Helpers
{
	using Newtonsoft.Json;

	/// <summary>
	/// JSON serialization through Newtonsoft.Json; without settings its defaults apply.
	/// </summary>
	public static class JsonSerializer
	{
		/// <summary>
		/// Serializes an object to JSON.
		/// </summary>
		public static string Serialize<T>(T obj, JsonSerializerSettings settings = null)
		{
			return JsonConvert.SerializeObject(obj, typeof(T), settings);
		}

		/// <summary>
		/// Serializes an object to JSON by its runtime type.
		/// </summary>
		public static string SerializeObject(object obj)
		{
			return JsonConvert.SerializeObject(obj);
		}

		/// <summary>
		/// Deserializes JSON to an instance of T.
		/// </summary>
		public static T Deserialize<T>(string json, JsonSerializerSettings settings = null)
		{
			return JsonConvert.DeserializeObject<T>(json, settings);
		}
	}
}
