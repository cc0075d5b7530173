/*
 * Describes one output column of a query. It holds the field and its parent or relationship, the
 * display label, header and width, and whether the column is searchable. It also holds an optional
 * aggregate type, field type, calculated flag, column name and expression.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ConditionBuilder
{
    [DataContract]
    public class ConditionBuilderQueryColumn
    {
        /// <summary>
        /// ConditionBuilderQueryWrapper.Validate compares this id to the view's sort field ids. A
        /// column whose Id is null never matches a sort field.
        /// </summary>
        [JsonProperty("id")]
        [DataMember]
        public Guid? Id { get; set; }

        [JsonProperty("fieldName")]
        [DataMember]
        public string FieldName { get; set; }

        [JsonProperty("label")]
        [DataMember]
        public string Label { get; set; }

        [JsonProperty("parentId")]
        [DataMember]
        public Guid? ParentId { get; set; }

        [JsonProperty("relationshipId")]
        [DataMember]
        public Guid? RelationshipId { get; set; }

        [JsonProperty("width")]
        [DataMember]
        public int Width { get; set; }

        [JsonProperty("headerText")]
        [DataMember]
        public string HeaderText { get; set; }

        [JsonProperty("isSearchable")]
        [DataMember]
        public bool IsSearchable { get; set; }

        /// <summary>
        /// Read by ConditionBuilderQueryWrapper.Validate. For aggregate views, null and 0 both
        /// count as unset, and 11 is the value that check treats as Group By. For any other view,
        /// Validate resets this value to null.
        /// </summary>
        [JsonProperty("aggregateType")]
        [DataMember]
        public int? AggregateType { get; set; }

        [JsonProperty("fieldType")]
        [DataMember]
        public int? FieldType { get; set; }

        [JsonProperty("calculated")]
        [DataMember]
        public bool? IsCalculated { get; set; }

        [JsonProperty("columnName")]
        [DataMember]
        public string ColumnName { get; set; }

        [JsonProperty("expression")]
        [DataMember]
        public string Expression { get; set; }
    }
}
