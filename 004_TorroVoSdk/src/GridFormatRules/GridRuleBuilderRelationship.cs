/*
 * Plain data classes that Json.NET serializes for the grid format rule builder. They describe the
 * operators the builder can offer and the columns a rule can target, written under the short keys
 * given in each JsonProperty attribute.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.GridFormatRules
{
    [ExcludeFromCodeCoverage]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class GridRuleBuilderOperator
    {
        [JsonProperty("type")]
        public string Type
        {
            get; set;
        }

        [JsonProperty("label")]
        public string Label
        {
            get; set;
        }
    }


    /// <summary>
    /// A column is identified by its field id plus an optional relationship id, the same pair that
    /// GridFormatRuleResolver uses to match rules to columns.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]

    public class GridFormatColumn
    {
        [JsonProperty("field")]
        public Guid FieldId
        {
            get; set;
        }

        [JsonProperty("relId")]
        public Guid? RelationshipId
        {
            get; set;
        }

        [JsonProperty("label")]
        public string Label
        {
            get; set;
        }

        [JsonProperty("operators")]
        public String[] Operators
        {
            get; set;
        }

        /// <summary>
        /// No string enum converter is attached here, so by Json.NET's default this enum is written
        /// as its numeric value.
        /// </summary>
        [JsonProperty("fieldType")]
        public BusinessObjectFieldType FieldType
        {
            get; set;
        }

        [JsonProperty("calculated")]
        public bool IsCalculated
        {
            get; set;
        }

        [JsonProperty("businessObjectField")]
        public PublishedBusinessObjectField BusinessObjectField
        {
            get; set;
        }




    }

}
