namespace LorvoVia.Foundation.Extensions
{
	using System.Collections.Generic;

	/// <summary>
	/// IDictionary extension class.
	/// </summary>
	public static class IDictionaryExtension
	{
		/// <summary>
		/// Returns a value from the dictionary if present otherwise returns a newly created value.
		/// </summary>
		/// <typeparam name="TKey">The type of keys stored in the dictionary.</typeparam>
		/// <typeparam name="TValue">The type of values stored in the dictionary.</typeparam>
		/// <param name="dict">Dictionary.</param>
		/// <param name="key">Key to pull value for.</param>
		/// <returns>Value stored in dictionary if present; otherwise newly created object.</returns>
		public static TValue GetOrCreate<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key)
			where TValue : new()
		{
			TValue value;
			if (!dict.TryGetValue(key, out value))
			{
				// The created instance is stored, so later calls with the same key return that
				// same object.
				value = new TValue();
				dict.Add(key, value);
			}
			return value;
		}

		/// <summary>
		/// Returns a value from the dictionary if present otherwise returns the default value.
		/// </summary>
		/// <param name="dict">Dictionary.</param>
		/// <param name="key">Key to pull value for.</param>
		/// <param name="defaultValue">The default value.</param>
		/// <returns>Value stored in dictionary if present; otherwise the default value.</returns>
		public static string GetValueOrDefault(this IDictionary<string, string> dict, string key, string defaultValue = "")
		{
			// A null dictionary or a missing key yields defaultValue, which is an empty string
			// unless one is given.
			return dict.GetValueOrDefault<string, string>(key, defaultValue);
		}

		/// <summary>
		/// Returns a value from the dictionary if present otherwise returns the default value.
		/// </summary>
		/// <typeparam name="TKey">The type of keys stored in the dictionary.</typeparam>
		/// <typeparam name="TValue">The type of values stored in the dictionary.</typeparam>
		/// <param name="dict">Dictionary.</param>
		/// <param name="key">Key to pull value for.</param>
		/// <param name="defaultValue">The default value.</param>
		/// <returns>Value stored in dictionary if present; otherwise the default value.</returns>
		public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<string, TValue> dict, string key, TValue defaultValue = default(TValue))
		{
			if (dict == null) return defaultValue;
			// A key that is present with a null value returns null, not defaultValue.
			if (!dict.ContainsKey(key)) return defaultValue;
			return dict[key];
		}

		/// <summary>
		/// Returns a value from the dictionary if present otherwise returns the default value.
		/// </summary>
		/// <typeparam name="TKey">The type of keys stored in the dictionary.</typeparam>
		/// <typeparam name="TValue">The type of values stored in the dictionary.</typeparam>
		/// <param name="dict">Dictionary.</param>
		/// <param name="key">Key to pull value for.</param>
		/// <param name="defaultValue">The default value.</param>
		/// <returns>Value stored in dictionary if present; otherwise the default value.</returns>
		public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key, TValue defaultValue = default(TValue))
		{
			// A null dictionary or a missing key gives defaultValue. A present key returns its
			// stored value even when that value is default.
			if (dict == null) return defaultValue;
			if (!dict.ContainsKey(key)) return defaultValue;
			return dict[key];
		}
	}
}
