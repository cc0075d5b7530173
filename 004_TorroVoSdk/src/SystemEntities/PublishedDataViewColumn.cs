/*
 * Describes one column of a published data view for two serializers: DataMember attributes define
 * the data contract, while Json.NET attributes give short JSON names such as header, field and
 * relId. Properties marked both IgnoreDataMember and JsonIgnore are working state kept out of both
 * outputs. The ShouldSerialize methods and the null-ignoring JsonObject setting keep the JSON
 * small by dropping nulls, false flags and zero enum values.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Expressions;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class PublishedDataViewColumn
    {
        [DataMember]
        [JsonProperty("header")]
        public string HeaderText { get; set; }
        
        [DataMember]
        [JsonProperty("width")]
        public int Width { get; set; }

        [DataMember]
        [JsonProperty("field")]
        public string BusinessObjectFieldName { get; set; }

        [DataMember]
        [JsonProperty("fieldId")]
        public Guid? BusinessObjectFieldId { get; set; }

        [DataMember]
        [JsonProperty("idfield")]
        public string BusinessObjectFieldIdName { get; set; }

        [DataMember]
        [JsonProperty("dataType")]
        public DataType DataType { get; set; }

        [DataMember]
        [JsonProperty("fieldType")]
        public BusinessObjectFieldType FieldType { get; set; }

        [DataMember]
        [JsonProperty("primary")]
        public bool IsPrimaryField { get; set; }

        [DataMember]
        [JsonProperty("searchable")]
        public bool IsSearchable { get; set; }

        [DataMember]
        [JsonProperty("relId")]
        public Guid? RelationshipId { get; set; }

        [DataMember]
        [JsonProperty("excelEnabled")]
        public bool CanExportToExcel { get; set; }

        [DataMember]
        [JsonProperty("aggregateType")]
        public QueryGroupResultType AggregateType { get; set; }

        /// <summary>
        /// LookupBusinessObjectId and LookupBusinessObjectName are in the data contract but marked
        /// JsonIgnore, so they travel through data-contract serialization and are left out of JSON.
        /// </summary>
        [DataMember]
        [JsonIgnore]
        public Guid? LookupBusinessObjectId { get; set; }

        [DataMember]
        [JsonIgnore]
        public string LookupBusinessObjectName { get; set; }

        [DataMember]
        [JsonProperty("calculated")]
        public bool IsCalculated { get; set; }

        [DataMember]
        [JsonProperty("colName")]
        public string ColumnName { get; set; }

        /// <summary>
        /// Has DataMember but no JsonProperty, so JSON output uses the property name itself.
        /// </summary>
        [DataMember]
        public Function Function { get; set; }

        [IgnoreDataMember]
        public string Id
        {
            // Joins the field id and the relationship id with an underscore. A null
            // BusinessObjectFieldId contributes the default Guid through GetValueOrDefault, and
            // the relationship part comes from GetStringValueOrEmpty.
            get
            {
                return string.Format("{0}_{1}", this.BusinessObjectFieldId.GetValueOrDefault(), RelationshipId.GetStringValueOrEmpty());
            }
        }

        [IgnoreDataMember]
        [JsonIgnore]
        public bool Editable { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public string IconName { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public bool IsHtml { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public Guid? FieldLabelId { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public Guid? ColumnLabelId { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public Guid? ThisTableFieldId { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public BusinessObjectField ThisTableField { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public bool Remove { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public bool IsMultiLookup { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public Guid? ThisTableFieldLabelId { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public Guid? ReferenceBusinessObjectId { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public Guid? ReferenceBusinessObjectLabelId { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public bool IsColumnSearchable { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public BusinessObject ReferenceBusinessObject { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public BusinessObjectField Field { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        public bool? UseFieldId { get; set; }

        /// <summary>
        /// Json.NET calls each ShouldSerializeX method before writing property X and skips the
        /// property when it returns false. These methods therefore drop null ids, false
        /// IsSearchable, IsCalculated and IsPrimaryField flags, and DataType or AggregateType at
        /// their enum zero value.
        /// </summary>
        public bool ShouldSerializeRelationshipId()
        {
            return RelationshipId != null;
        }

        public bool ShouldSerializeBusinessObjectFieldId()
        {
            return BusinessObjectFieldId != null;
        }

        public bool ShouldSerializeIsSearchable()
        {
            return IsSearchable;
        }

        /// <summary>
        /// Compares against the enum's zero value, so a DataType whose numeric value is 0 never
        /// appears in the JSON, and a reader must treat a missing dataType as that value.
        /// </summary>
        public bool ShouldSerializeDataType()
        {
            return DataType != 0;
        }

        public bool ShouldSerializeIsCalculated()
        {
            return IsCalculated;
        }

        public bool ShouldSerializeIsPrimaryField()
        {
            return IsPrimaryField;
        }

        public bool ShouldSerializeAggregateType()
        {
            return AggregateType != 0;
        }
    }
}
