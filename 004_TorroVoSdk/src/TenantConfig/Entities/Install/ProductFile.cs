/*
 * Maps a Product element whose attributes give a product's file name, unique name, import order
 * and whether auto-install skips it.
 */
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities.Install
{
    [XmlRoot("Product")]
    [XmlType("Product")]
    public class ProductFile
    {

        [XmlAttribute]
        public string UniqueName { get; set; }


        [XmlAttribute]
        public int ImportOrder { get; set; }


        [XmlAttribute]
        public bool ExcludeFromAutoInstall { get; set; }


        [XmlAttribute]
        public string FileName{ get; set; }

    }
}
