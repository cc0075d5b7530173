/*
 * The XML shape of a data package: name and version are attributes, and the items are
 * DataPackageItem elements. The list starts empty so items can be appended directly.
 */
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Logging;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	public class DataPackage
	{
		public DataPackage()
		{
			DataPackageItems = new List<DataPackageItem>();
		}

		[XmlAttribute("packagename")]
		public string PackageName { get; set; }

		[XmlAttribute("version")]
		public string Version { get; set; }

		[XmlArrayItem("DataPackageItem")]
		public List<DataPackageItem> DataPackageItems { get; set; }
	}
}
