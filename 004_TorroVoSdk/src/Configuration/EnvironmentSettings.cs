using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using System;

namespace TorroVo.Sdk.Configuration
{
	/// <summary>
	/// Settings read from the environment variables, falling back to the configuration file (appSettings).
	/// </summary>
	public static class EnvironmentSettings
	{
		/// <summary>
		/// Gets a setting converted to T; an unset or empty setting gives default(T)
		/// </summary>
		/// <param name="name">The environment variable or appSettings key</param>
		public static T GetValue<T>(string name)
		{
			string value = Environment.GetEnvironmentVariable(name);
			return value.IsNotEmpty() ? value.FromString<T>() : AppSettingsHelper.GetValue<T>(name);
		}
	}
}
