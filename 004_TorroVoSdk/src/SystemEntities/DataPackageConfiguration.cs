/*
 * The XML definition of a data package configuration: code, name, flags, processing order and
 * post-import handler id are attributes, and each item is a packageitem element. Serialize and
 * Deserialize wrap the shared Serializer and never let an exception escape. A failure is logged
 * and shows up as an empty string or null.
 */
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Logging;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    public class DataPackageConfiguration
    {
        public DataPackageConfiguration()
        {           
            Items = new List<DataPackageConfigurationItem>();
        }

        [XmlAttribute("code")]
        public string Code { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlArrayItem("packageitem")]
        public List<DataPackageConfigurationItem> Items { get; set; }

        [XmlAttribute("isid")]
        public bool IdBased { get; set; }

        [XmlAttribute("isfile")]
        public bool FileBased { get; set; }

        [XmlAttribute("order")]
        public int ProcessOrder { get; set; }

        [XmlAttribute("postImportHandlerId")]
        public string PostImportHandlerId { get; set; }

        /// <summary>
        /// Success and ErrorMessage are XmlIgnore, so they hold run results in memory only and are
        /// lost on a serialize and deserialize round trip.
        /// </summary>
        [XmlIgnore]
        public bool Success { get; set; }

        [XmlIgnore]
        public string ErrorMessage { get; set; }

        public string Serialize()
        {
            try
            {
                return Serializer.Serialize<DataPackageConfiguration>(this, true);
            }
            catch (Exception ex)
            {
                Logger.TraceError(ex);
            }

            // Reached only after a logged failure, so callers test for an empty result instead of
            // catching.
            return string.Empty;
        }

        public static DataPackageConfiguration Deserialize(string value)
        {
            try
            {
                return Serializer.Deserialize< DataPackageConfiguration>(value);
            }
            catch (Exception ex)
            {
                Logger.TraceError(ex);
            }

            return null;
        }
    }
}
