namespace LorvoVia.Foundation.Extensions
{
	using System;

	/// <summary>
	/// URI extension class.
	/// </summary>
	public static class UriExtension
	{
		/// <summary>
		/// Gets the tenant name of a tenant-based address: the first label of the host, e.g. "acme"
		/// for https://acme.example.com/.
		/// </summary>
		public static string GetTenantName(this Uri uri)
		{
			return uri.Host.Split('.')[0];
		}
	}
}
