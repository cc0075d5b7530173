/*
 * Holds one record: its Id, the entity name, the primary key field name and a list of
 * AttributeData, all serialized under short JSON names. The indexer, Contains and GetByKey all
 * search that list with the same field-name rule. A null or empty list gives null or false instead
 * of an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using LorvoVia.Foundation;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    public class EntityData
    {
        /// <summary>
        /// Starting with an empty list lets lookups run before any attribute is added. The property
        /// can still be set to null later, which the lookups check for.
        /// </summary>
        public EntityData()
        {
            AttributeDataList = new List<AttributeData>();
        }
        /// <summary>
        /// Id of the record
        /// </summary>
        [XmlAttribute, JsonProperty("a")]
        public Guid Id { get; set; }
        /// <summary>
        /// Name of the entity
        /// </summary>
        [XmlAttribute, JsonProperty("b")]
        public string BusinessObjectName { get; set; }
        /// <summary>
        /// Primary key field name on the table
        /// </summary>
        [XmlAttribute, JsonProperty("c")]
        public string PrimaryKeyFieldName { get; set; }
        /// <summary>
        /// List of attributes for an entity 
        /// </summary>
        [JsonProperty("d")]
        public List<AttributeData> AttributeDataList { get; set; }

        /// <summary>
        /// Returns the first attribute whose Name equals fieldName, ignoring case under the
        /// invariant culture, so "Email" finds "EMAIL". If two attributes share a name, the earlier
        /// one in the list wins. Returns null when nothing matches.
        /// </summary>
        public AttributeData this[string fieldName]
        {
            get
            {
                if (this.AttributeDataList == null)
                {
                    return null;
                }
                if (this.AttributeDataList.Count == 0)
                {
                    return null;
                }
                else
                {
                    return this.AttributeDataList.FirstOrDefault(p => p.Name.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase));
                }
            }
        }

        /// <summary>
        /// Uses the same name rule as the indexer, so a name is contained exactly when the indexer
        /// would return non-null for it.
        /// </summary>
        public bool Contains(string fieldName)
        {
            if (this.AttributeDataList == null)
            {
                return false;
            }
            if (this.AttributeDataList.Count == 0)
            {
                return false;
            }
            else
            {
                return this.AttributeDataList.Any(p => p.Name.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase));
                
            }
        }

        /// <summary>
        /// Returns the same attribute as the indexer for any fieldName.
        /// </summary>
        public AttributeData GetByKey(string fieldName)
        {
            if (this.AttributeDataList == null)
            {
                return null;
            }
            if (this.AttributeDataList.Count == 0)
            {
                return null;
            }
            else
            {
                return this.AttributeDataList.FirstOrDefault(p => p.Name.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase));

            }
        }
        
    }
}
