namespace LorvoVia.Foundation.Extensions
{
	using LorvoVia.Foundation.SystemEntities;
	using System.Text;

	/// <summary>
	/// StringTextDictionary extension class.
	/// </summary>
	public static class StringTextDictionaryExtension
	{
		/// <summary>
		/// Returns the value based on the key if exists else the default value is returned.
		/// </summary>
		public static string GetValueOrDefault(this StringTextDictionary dict, string key, string defaultValue = "")
		{
			if (dict == null) return defaultValue;
			if (!dict.ContainsKey(key)) return defaultValue;
			return dict[key];
		}

		/// <summary>
		/// Returns the value in HTML Friendly form based on the key if exists else the default value is returned.
		/// </summary>
		public static string GetHtmlFriendlyValueOrDefault(this StringTextDictionary dict, string key, string defaultValue = "")
		{
			if (dict == null) return defaultValue;
			if (!dict.ContainsKey(key)) return defaultValue;
			return dict[key].ToHtmlFriendly();
		}

		/// <summary>
		/// Gets the script for a string dictionary.
		/// </summary>
		/// <param name="dict"></param>
		/// <returns></returns>
		public static string GetScript(this StringTextDictionary dict)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("$(document).ready(function() {");
			// With no delay, setTimeout runs the registrations after the current ready handlers
			// finish.
			sb.Append("window.setTimeout(function () {");
			foreach (string k in dict.Keys)
			{
				// Values pass through EscapeQuotes before being wrapped in single quotes. Keys are
				// inserted as they are, so a key must not contain a single quote.
				sb.AppendFormat("CW.Localization.Add('{0}','{1}');", k, dict[k].EscapeQuotes());
			}
			// These two closers match the timeout callback and the ready callback opened above, in
			// that order.
			sb.Append("});");
			sb.Append("});");
			return sb.ToString();
		}
	}
}
