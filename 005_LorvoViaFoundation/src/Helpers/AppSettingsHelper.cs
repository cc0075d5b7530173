namespace LorvoVia.Foundation.Helpers
{
	using LorvoVia.Foundation.Extensions;
	using System.Configuration;

	/// <summary>
	/// Typed access to the application settings (appSettings).
	/// </summary>
	public static class AppSettingsHelper
	{
		/// <summary>
		/// Gets a setting converted to T; a missing or empty setting gives default(T).
		/// </summary>
		/// <param name="key">The setting name.</param>
		public static T GetValue<T>(string key)
		{
			var value = ConfigurationManager.AppSettings[key];
			if (value.IsEmpty()) return default(T);
			return value.FromString<T>();
		}

		/// <summary>
		/// Gets a whole-number setting; a missing or non-numeric setting gives defaultValue.
		/// </summary>
		/// <param name="key">The setting name.</param>
		/// <param name="defaultValue">The value used when the setting cannot be read.</param>
		public static long GetLongValue(string key, long defaultValue)
		{
			long result;
			return long.TryParse(ConfigurationManager.AppSettings[key], out result) ? result : defaultValue;
		}
	}
}
