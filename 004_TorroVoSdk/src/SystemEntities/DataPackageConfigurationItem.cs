/*
 * One business object entry in a data package configuration. CompareTo orders entries by
 * ImportExportOrder, so a list of them can be sorted with List.Sort. The attributes describe the
 * object, column exclusions, error handling and plugin ids, while the XmlIgnore members hold
 * export-time state that is not written out.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    public class DataPackageConfigurationItem : IComparable<DataPackageConfigurationItem>
    {
        /// <summary>
        /// All three lists start empty. IgnoreExportColumns has a private setter, so this
        /// constructor is the only place its list is created.
        /// </summary>
        public DataPackageConfigurationItem()
        {
            ExportQueries = new List<string>();
            IgnoreExportColumns = new List<string>();
            IgnoreUpdateColumns = new List<string>();
        }

        [XmlAttribute("id")]
        public Guid Id { get; set; }
        [XmlAttribute("name")]
        public string BusinessObjectName { get; set; }
        [XmlAttribute("dispplayname")]
        public string DisplayName { get; set; }

        [XmlAttribute("ignorecols")]
        public List<string> IgnoreUpdateColumns { get; set; }

        [XmlAttribute("continueonerror")]
        public bool ContinueOnError { get; set; }

        [XmlAttribute("validforupdate")]
        public bool ValidForUpdate { get; set; }

        [XmlAttribute("order")]
        public int ImportExportOrder { get; set; }

        [XmlAttribute("message")]
        public string ImportMessage { get; set; }

        [XmlAttribute("preplugintype")]
        public string PrePluginTypeId { get; set; }

        [XmlAttribute("postplugintype")]
        public string PostPluginTypeId { get; set; }

        [XmlAttribute("IsFileTypeImage")]
        public bool IsFileTypeImage { get; set; }

        [XmlIgnore]
        public List<string> ExportQueries { get; set; }
        [XmlIgnore]
        public List<string> IgnoreExportColumns { get; private set; }
        [XmlIgnore]
        public string ExportMessage { get; set; }



        /// <summary>
        /// Sorts ascending by ImportExportOrder: an item with order 1 comes before one with 3.
        /// Equal orders compare as 0, which leaves their relative order to the sort.
        /// </summary>
        public int CompareTo(DataPackageConfigurationItem other)
        {
            return this.ImportExportOrder.CompareTo(other.ImportExportOrder);
        }
    }
}
