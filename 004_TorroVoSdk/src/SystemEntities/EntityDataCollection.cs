/*
 * Carries the records returned for one logical entity, together with a Success flag and an
 * ErrorMessage that are left out of XML and JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using LorvoVia.Foundation;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    public class EntityDataCollection
    {
        public EntityDataCollection()
        {
            this.EntityDataList = new List<EntityData>();
        }

        [XmlAttribute, JsonProperty("a")]
        public string EntityLogicalName { get; set; }
        [JsonProperty("b")]
        public List<EntityData> EntityDataList { get; set; }

        [XmlIgnore, JsonIgnore]
        public bool Success { get; set; }
        [XmlIgnore, JsonIgnore]
        public int Count => EntityDataList.Count;

        /// <summary>
        /// Reads the list directly, so a position outside 0 to Count - 1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public EntityData this[int position] => this.EntityDataList[position];
        [XmlIgnore, JsonIgnore]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Compares only Id, so records are matched by identity and not by content.
        /// </summary>
        public bool Contains(Guid id)
        {
            return this.EntityDataList.Any(x => x.Id == id);
        }
    }
}
