using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TorroVo.Sdk.GridFormatRules
{
    /// <summary>
    /// This class represents a grid format rule.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class GridFormatRule
    {
        /// <summary>
        /// Gets or sets the ID of the rule.
        /// </summary>
        [JsonProperty("id")]
        public Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the rule.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the rule is enabled.
        /// </summary>
        [JsonProperty("enabled")]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the priority of the rule.
        /// </summary>
        [JsonProperty("priority")]
        public int Priority { get; set; }

        /// <summary>
        /// Gets or sets the field ID associated with the rule.
        /// </summary>
        [JsonProperty("field")]
        public Guid FieldId { get; set; }

        /// <summary>
        /// Gets or sets the relationship ID associated with the rule.
        /// </summary>
        [JsonProperty("relId")]
        public Guid? RelationshipId { get; set; }

        /// <summary>
        /// Gets or sets the type of the rule.
        /// </summary>
        [JsonProperty("type")]
        public Enums.GridFormatRuleType RuleType { get; set; }

        /// <summary>
        /// Gets or sets the operator associated with the rule.
        /// </summary>
        [JsonProperty("operator")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Enums.GridFormatRuleOperator Operator { get; set; }

        /// <summary>
        /// Gets or sets the value of the rule.
        /// </summary>
        [JsonProperty("value")]
        public string RuleValue { get; set; }

        /// <summary>
        /// Gets or sets the text of the rule.
        /// </summary>
        [JsonProperty("text")]
        public string RuleText { get; set; }

        /// <summary>
        /// Gets or sets the icon name of the rule.
        /// </summary>
        [JsonProperty("icon")]
        public string IconName { get; set; }

        /// <summary>
        /// Gets or sets the font color of the rule.
        /// </summary>
        [JsonProperty("color")]
        public string FontColor { get; set; }

        /// <summary>
        /// Gets or sets the background color of the rule.
        /// </summary>
        [JsonProperty("bgcolor")]
        public string BackgroundColor { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the rule should be displayed in bold.
        /// </summary>
        [JsonProperty("bold")]
        public bool? Bold { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the rule should have a strikeout style.
        /// </summary>
        [JsonProperty("strikeout")]
        public bool? Strikeout { get; set; }
    }
}
