using LorvoVia.Foundation.Helpers;

namespace TorroVo.Sdk.Configuration
{
	/// <summary>
	/// The application settings the SDK reads from the configuration file (appSettings).
	/// </summary>
	public static class AppSettings
	{
		/// <summary>
		/// The shared secret that signs and checks the access tokens
		/// </summary>
		public static string JwtSecret => AppSettingsHelper.GetValue<string>("JwtSecret");
		/// <summary>
		/// The folder the business object icons are served from
		/// </summary>
		public static string ResourceFolder => AppSettingsHelper.GetValue<string>("ResourceFolder");
		/// <summary>
		/// Whether the platform runs in AWS mode, where GUIDs may be held as text
		/// </summary>
		public static bool IsAWSMode => AppSettingsHelper.GetValue<bool>("IsAWSMode");
		/// <summary>
		/// Whether this is a development environment, where type mismatches are thrown
		/// </summary>
		public static bool IsLorvoViaDevelopmentEnvironment => AppSettingsHelper.GetValue<bool>("IsLorvoViaDevelopmentEnvironment");
	}
}
