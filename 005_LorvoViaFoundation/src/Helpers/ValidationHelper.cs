namespace LorvoVia.Foundation.Helpers
{
	using LorvoVia.Foundation.Logging;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Provides some validation mechanisms like validating file name, or a function name, etc.
	/// </summary>
	public static class ValidationHelper
	{
		/// <summary>
		/// Validates a file name by checking path and extension.
		/// <para>The method checks for the file name & path for invalid chars.</para>
		/// <para>The method checks the file's extension against a whitelist.</para>
		/// </summary>
		/// <param name="fileName">The name of the file, without a folder.</param>
		/// <param name="allowedFileExtensions">A whitelist of the valid extensions for a file.</param>
		/// <returns>True if the file passed validation, false otherwise.</returns>
		public static bool IsValidFileName(string fileName, List<string> allowedFileExtensions = null)
		{
			try
			{
				// A single character from the invalid file-name set rejects the whole string. A
				// null name throws and ends as false through the catch.
				if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1) return false;
				// A null whitelist accepts any extension.
				if (allowedFileExtensions == null) return true;
				var ext = Path.GetExtension(fileName).ToLowerInvariant();
				// GetExtension includes the leading dot, so entries must look like ".pdf". Case is
				// ignored. A name with no extension gives "" and matches only an empty entry.
				return allowedFileExtensions.FindIndex(x => x.Equals(ext, StringComparison.InvariantCultureIgnoreCase)) != -1;
			}
			catch (Exception ex) { ex.TraceError(); }
			return false;
		}

		/// <summary>
		/// Validates the function name.
		/// Note: The function name consist alpha-numeric chars.
		/// </summary>
		/// <param name="functionName">Name of the function.</param>
		/// <returns>True if the function name is valid, false otherwise.</returns>
		public static bool IsValidFunctionName(string functionName)
		{
			try
			{
				// Must start with a letter, then letters, digits, underscore or dot.
				// "Calc.Total_2" passes and "2Calc" fails. A null name ends as false.
				var reg = new Regex("^[a-zA-Z][a-zA-Z0-9_.]*$");
				return reg.IsMatch(functionName);
			}
			catch (Exception ex) { ex.TraceError(); }
			return false;
		}
	}
}
