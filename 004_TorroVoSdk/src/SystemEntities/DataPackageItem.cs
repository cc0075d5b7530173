/*
 * Holds one package entry: an id and business object name written as XML attributes, plus its data
 * rows.
 */
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	public class DataPackageItem
    {
		[XmlAttribute("datapackageitemid")]
		public Guid DataPackageItemId { get; set; }

		[XmlAttribute("BusinessObjectName")]
		public string BusinessObjectName { get; set; }

		public EntityDataCollection DataItems { get; set; }
	}
}
