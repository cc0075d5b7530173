namespace LorvoVia.Foundation.Helpers
{
	using LorvoVia.Foundation.Extensions;
	using System;
	using System.Collections.Concurrent;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// Provides serialization methods.
	/// </summary>
	public static class Serializer
	{
		/// <summary>
		/// One serializer per type full name, shared across threads. Under a race GetOrAdd may
		/// build more than one, but only one is kept and returned.
		/// </summary>
		private static readonly ConcurrentDictionary<string, XmlSerializer> XmlSerializerCache = new ConcurrentDictionary<string, XmlSerializer>();

		/// <summary> Serializes an object to an XML string. </summary>
		/// <param name="obj">The object to serialize.</param>
		/// <param name="stripEncoding">Defines whether to strip the encoding string or not.</param>
		/// <returns>A string containing the serialized XML.</returns>
		public static string Serialize<T>(T obj, bool stripEncoding = true)
		{
			XmlSerializer xmlSerializer = Get<T>();
			using (StringWriter sw = new StringWriter())
			{
				xmlSerializer.Serialize(sw, obj);
				return ClearExportString(sw, stripEncoding);
			}
		}

		/// <summary>
		/// Serializes an object to an XML string.
		/// The string is UTF-8 encoded.
		/// The string is not processed.
		/// </summary>
		/// <param name="obj">The object to serialize.</param>
		/// <returns>A UTF-8 encoded string containing the serialized XML.</returns>
		public static string SerializeUtf8<T>(T obj)
		{
			XmlSerializer xmlSerializer = Get<T>();
			using (Utf8StringWriter sw = new Utf8StringWriter())
			{
				xmlSerializer.Serialize(sw, obj);
				// Keeps the XML declaration, but the xsi and xsd namespace declarations are still
				// removed.
				return ClearExportString(sw, false);
			}
		}

		/// <summary>
		/// Deserializes XML from a string to an object.
		/// </summary>
		/// <typeparam name="T">The object type to deserialize.</typeparam>
		/// <param name="value">A string containing the XML document to deserialize.</param>
		/// <returns>An initialized instance of the <paramref name="T"/> type.</returns>
		public static T Deserialize<T>(string value)
		{
			// Input that IsEmpty reports as empty yields default(T), which is null for reference
			// types, instead of a parse error.
			if (value.IsEmpty()) return default(T);
			var ser = Get<T>();
			// Loading into an XmlDocument first means malformed XML throws from LoadXml before the
			// serializer runs.
			XmlDocument xdoc = new XmlDocument();
			xdoc.LoadXml(value);
			using (XmlReader r = new XmlNodeReader(xdoc))
			{
				return (T)ser.Deserialize(r);
			}
		}

		private static XmlSerializer Get<T>()
		{
			var key = typeof(T).FullName;
			return XmlSerializerCache.GetOrAdd(key, p => new XmlSerializer(typeof(T)));
		}

		private static string ClearExportString(StringWriter sw, bool stripEncoding)
		{
			// Removes the xsi and xsd namespace declarations the serializer writes on the root
			// element. Only these exact attribute texts are removed.
			var res = sw.ToString().Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "").Replace("xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "");
			if (!stripEncoding) return res;

			// A StringWriter reports UTF-16, so the declaration reads utf-16. It is removed both
			// with and without its trailing CRLF.
			return res.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n", "").Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
		}
	}
}
