namespace LorvoVia.Foundation.Helpers
{
	using System;
	using System.IO;
	using System.Text.RegularExpressions;
	using System.Web;

	/// <summary>
	/// File, stream and file-type helpers.
	/// </summary>
	public static class FileHelper
	{
		/// <summary>
		/// Checks that the text is a well-formed file extension, such as "pdf" or ".docx": letters and
		/// digits after an optional leading dot.
		/// </summary>
		public static bool IsValidFileType(string extension)
		{
			return extension != null && Regex.IsMatch(extension, @"^\.?[a-zA-Z0-9]+$");
		}

		/// <summary>
		/// Reads a whole text file, allowing other writers to keep it open.
		/// </summary>
		public static string ReadAllText(string path)
		{
			using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (var reader = new StreamReader(stream))
			{
				return reader.ReadToEnd();
			}
		}

		/// <summary>
		/// Wraps the bytes in a new memory stream positioned at the start.
		/// </summary>
		public static MemoryStream ByteArrayToMemoryStream(byte[] data)
		{
			return new MemoryStream(data);
		}

		/// <summary>
		/// Reads a (possibly non-seekable) service stream to its end.
		/// </summary>
		public static byte[] ServiceStreamToByteArray(Stream stream)
		{
			using (var memoryStream = new MemoryStream())
			{
				stream.CopyTo(memoryStream);
				return memoryStream.ToArray();
			}
		}

		/// <summary>
		/// Gets the MIME type for a file extension (with or without the dot) or a file name.
		/// </summary>
		public static string GetMimeType(string extension)
		{
			return MimeMapping.GetMimeMapping(extension.Contains(".") ? extension : "." + extension);
		}

		/// <summary>
		/// Formats a size in bytes with the largest unit that keeps the number at 1 or more, e.g.
		/// 1536 gives "1.5 KB".
		/// </summary>
		public static string FileSize(long bytes)
		{
			decimal size = bytes;
			var unit = FileSizeType.Byte;
			while (size >= 1024 && unit < FileSizeType.GB)
			{
				size /= 1024;
				unit++;
			}
			return string.Format("{0:0.##} {1}", size, unit);
		}
	}
}
