namespace LorvoVia.Foundation.Helpers
{
	using LorvoVia.Foundation.Enums;
	using LorvoVia.Foundation.Exceptions;
	using System.IO;
	using System.Xml;

	/// <summary>
	/// Checks on XML text before it is stored or processed.
	/// </summary>
	public class XmlValidationHelper
	{
		/// <summary>
		/// Throws a MaxDepthExceed <see cref="TorroVoException"/> when elements nest deeper than
		/// maxDepth levels (the root element is level 1).
		/// </summary>
		public void ValidateMaxDepth(string xml, int maxDepth)
		{
			using (var reader = XmlReader.Create(new StringReader(xml)))
			{
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element && reader.Depth >= maxDepth)
					{
						throw new TorroVoException(ErrorCode.MaxDepthExceed, nameof(XmlValidationHelper), ExceptionCategory.Error, ExceptionSeverity.Normal);
					}
				}
			}
		}
	}
}
