namespace LorvoVia.Foundation.Extensions
{
	using System;

	/// <summary>
	/// GUID extension class.
	/// </summary>
	public static class GuidExtension
	{
		/// <summary>
		/// Gets the string value for storage.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static string GetStringValueForStorage(this Guid val)
		{
			// Format "D" gives 36 characters, hyphenated and without braces, then upper-cased, so
			// stored text has one consistent case.
			return val.ToString("D").ToUpper();
		}

		/// <summary>
		/// Check if the GUID is empty.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static bool IsEmpty(this Guid val)
		{
			return val == Guid.Empty;
		}

		/// <summary>
		/// Gets the GUID as a string, or an empty string when there is no value.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static string GetStringValueOrEmpty(this Guid? val)
		{
			return val.HasValue ? val.Value.ToString() : string.Empty;
		}
	}
}
