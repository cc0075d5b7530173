namespace LorvoVia.Foundation.Helpers
{
	using System.IO;
	using System.Text;

	/// <summary>
	/// A StringWriter that reports UTF-8, so serializers write encoding="utf-8" in the XML declaration.
	/// </summary>
	public class Utf8StringWriter : StringWriter
	{
		public override Encoding Encoding
		{
			get { return Encoding.UTF8; }
		}
	}
}
