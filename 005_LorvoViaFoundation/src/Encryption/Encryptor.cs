namespace LorvoVia.Foundation.Encryption
{
	using LorvoVia.Foundation.Extensions;
	using System;
	using System.Configuration;
	using System.IO;
	using System.Security.Cryptography;
	using System.Text;

	/// <summary>
	/// Decrypts values stored encrypted (settings, secrets, passwords). A stored value is the
	/// Base64 text of a 16-byte IV followed by the AES-CBC (PKCS7) cipher text of the UTF-8 plain
	/// text. The AES key is the Base64 value of the "Encryption.Key" app setting (16, 24 or 32
	/// bytes); it is never held in code.
	/// </summary>
	public static class Encryptor
	{
		private const string KeySetting = "Encryption.Key";

		/// <summary>
		/// Decrypts a stored value; null or empty text is returned as it is.
		/// </summary>
		public static string Decrypt(string cipherText)
		{
			if (cipherText.IsEmpty()) return cipherText;

			var data = Convert.FromBase64String(cipherText);
			using (var aes = Aes.Create())
			{
				aes.Key = Convert.FromBase64String(ConfigurationManager.AppSettings[KeySetting]);
				var iv = new byte[aes.BlockSize / 8];
				Array.Copy(data, iv, iv.Length);
				aes.IV = iv;
				using (var decryptor = aes.CreateDecryptor())
				using (var stream = new CryptoStream(new MemoryStream(data, iv.Length, data.Length - iv.Length), decryptor, CryptoStreamMode.Read))
				using (var reader = new StreamReader(stream, Encoding.UTF8))
				{
					return reader.ReadToEnd();
				}
			}
		}
	}
}
