/*
 * Describes one column of a data view. Name, Width and FieldId are XML attributes, and the column
 * also carries optional header, search, position, aggregate, calculation and expression settings.
 * Its ShouldSerialize methods keep XmlSerializer and Json.NET output small by dropping nulls,
 * false flags, and positions or aggregate types that are not positive.
 */
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    [XmlType(TypeName = "Column")]
    public class DataViewColumn
    {
        [DataMember]
        [XmlAttribute]
        public string Name { get; set; }

        [DataMember]
        [XmlAttribute]
        public int Width { get; set; }

        [DataMember]
        [XmlAttribute]
        public Guid FieldId { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public Guid? RelationshipId { get; set; }

        [DataMember]
        public string HeaderText { get; set; }

        /// <summary>
        /// FieldLabel and Display are DataMembers but also XmlIgnore, so they travel in data
        /// contracts yet never appear in the column's XML.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string FieldLabel { get; set; }

        [DataMember]
        public Guid? HeaderTextId { get; set; }

        [DataMember]
        public bool? Searchable { get; set; }

        [DataMember]
        public int? ListViewPosition { get; set; }

        [DataMember]
        [XmlIgnore]
        public bool Display { get; set; }

        [DataMember]
        public int? AggregateType { get; set; }

        [DataMember]
        public bool? IsCalculated { get; set; }

        public bool ShouldSerializeRelationshipId()
        {
            return this.RelationshipId != null;
        }

        public bool ShouldSerializeHeaderTextId()
        {
            return this.HeaderTextId != null;
        }

        public bool ShouldSerializeSearchable()
        {
            // Searchable, Inactive and IsCalculated are written only when they hold true; false
            // and null are both omitted.
            return Searchable.GetValueOrDefault();
        }

        public bool ShouldSerializeListViewPosition()
        {
            if (ListViewPosition != null)
            {
                // Only positive values are written: 3 is written, while 0, negative numbers and
                // null are omitted.
                return ListViewPosition.Value > 0;
            }
            return false;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.GetValueOrDefault();
        }

        public bool ShouldSerializeAggregateType()
        {
            if (AggregateType != null)
            {
                // Follows the same rule as ListViewPosition, so an AggregateType of 0 is treated
                // like null and not written.
                return AggregateType.Value > 0;
            }
            return false;
        }

        public bool ShouldSerializeIsCalculated()
        {
            return IsCalculated.GetValueOrDefault();
        }

        [DataMember]        
        public string ColumnName { get; set; }

        public bool ShouldSerializeColumnName()
        {
            // ColumnName and Expression are written only when the foundation IsNotEmpty extension
            // returns true for them.
            return this.ColumnName.IsNotEmpty();
        }

        [DataMember]        
        public string Expression { get; set; }

        public bool ShouldSerializeExpression()
        {
            return this.Expression.IsNotEmpty();
        }
    }
}
