/*
 * Holds one condition-builder rule, its selectable values and teams, plus the enums that name
 * field types, filter types and builder modes. Each class is shaped for two serializers: Json.NET
 * uses the JsonProperty names, and DataContractSerializer uses DataContract/DataMember. To keep
 * JSON small, DefaultValueHandling.Ignore drops default values, and Json.NET's
 * ShouldSerialize<Property> methods drop more, such as empty strings. DataContractSerializer
 * ignores both, so it writes every member under its C# property name.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ConditionBuilder
{
    /// <summary>
    /// Every flag and id here is optional in JSON. A false bool, a null Guid or string, and a zero
    /// int are all left out, so a reader must treat a missing key as the default.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class ConditionBuilderRuleData
    {
        [JsonProperty("istime", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public bool IsTime { get; set; }

        /// <summary>
        /// Json.NET finds this method by its name and calls it before writing IsTime. Returning the
        /// flag itself means only true is written, the same result DefaultValueHandling.Ignore
        /// already gives.
        /// </summary>
        public bool ShouldSerializeIsTime()
        {
            return IsTime;
        }

        [JsonProperty("isdatetime", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public bool IsDateTime { get; set; }

        public bool ShouldSerializeIsDateTime()
        {
            return IsDateTime;
        }

        [JsonProperty("userDefined", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public bool UserDefined { get; set; }

        public bool ShouldSerializeUserDefined()
        {
            return UserDefined;
        }

        [JsonProperty("businessObjectId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public Guid? BusinessObjectId { get; set; }


        [JsonProperty("businessObjectName", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string BusinessObjectName { get; set; }

        [JsonProperty("multiLookupFieldName", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string MultiLookupFieldName { get; set; }

        [JsonProperty("optionSetId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string OptionSetId { get; set; }

        [JsonProperty("parentBusinessObjectField", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string ParentBusinessObjectField { get; set; }

        [JsonProperty("parentBusinessObjectId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string ParentBusinessObjectId { get; set; }


        /// <summary>
        /// Stored as a plain int. Both 0 and negative numbers are left out of the JSON (see
        /// ShouldSerializeFilterType).
        /// </summary>
        [JsonProperty("filtertype", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public int FilterType { get; set; }

        [JsonProperty("datatype", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public int DataType { get; set; }

        [JsonProperty("conditionid", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public Guid? ConditionId { get; set; }

        [JsonProperty("label", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string Label { get; set; }

        [JsonProperty("compareField", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public bool CompareField { get; set; }

        [JsonProperty("comparisonField", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string ComparisonField { get; set; }

        [JsonProperty("isValueDiff", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public bool IsValueDiff { get; set; }

        [JsonProperty("diffField", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string DiffField { get; set; }

        /// <summary>
        /// Has the same effect as the Ignore setting on ConditionId, because a Guid? with no value
        /// is null, and null is its default.
        /// </summary>
        public bool ShouldSerializeConditionId()
        {
            return ConditionId.HasValue;
        }

        public bool ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId.HasValue;
        }

        /// <summary>
        /// This is stricter than Ignore, which drops only 0. For example, FilterType = -1 passes
        /// the Ignore setting, but this method returns false, so the key is still left out.
        /// </summary>
        public bool ShouldSerializeFilterType()
        {
            return FilterType > 0;
        }

        public bool ShouldSerializeDataType()
        {
            return DataType > 0;
        }

        /// <summary>
        /// A null ParentBusinessObjectId is already skipped as a default. This check also drops "",
        /// so an empty string never reaches the JSON.
        /// </summary>
        public bool ShouldSerializeParentBusinessObjectId()
        {
            return !string.IsNullOrEmpty(ParentBusinessObjectId);
        }

        /// <summary>
        /// Like ShouldSerializeParentBusinessObjectId, this drops both a null and an empty Label.
        /// </summary>
        public bool ShouldSerializeLabel()
        {
            return !string.IsNullOrEmpty(Label);
        }
    }

    /// <summary>
    /// No member here sets DefaultValueHandling. Under Json.NET's default settings, Key, Label,
    /// Value, ValueType and TableName are written even when null. Only IsLookup is filtered.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class ConditionBuilderRuleValue
    {
        [JsonProperty("key")]
        [DataMember]
        public string Key { get; set; }

        [JsonProperty("label")]
        [DataMember]
        public string Label { get; set; }

        [JsonProperty("value")]
        [DataMember]
        public string Value { get; set; }

        [JsonProperty("valuetype")]
        [DataMember]
        public string ValueType { get; set; }

        [JsonProperty("islookup")]
        [DataMember]
        public bool IsLookup { get; set; }
        /// <summary>
        /// Leaves "islookup" out unless it is true, so a reader must take a missing key as false.
        /// </summary>
        public bool ShouldSerializeIsLookup()
        {
            return IsLookup;
        }

        [JsonProperty("tablename")]
        [DataMember]
        public string TableName { get; set; }
    }

    /// <summary>
    /// Id is a non-nullable Guid and has no filter, so an unset team is written with Guid.Empty
    /// instead of leaving the key out.
    /// </summary>
    [DataContract]
    public class ConditionBuilderTeam
    {
        [JsonProperty("id")]
        [DataMember]
        public Guid Id { get; set; }

        [JsonProperty("label")]
        [DataMember]
        public string Label { get; set; }
    }

    /// <summary>
    /// There are no explicit numbers, so the values run from 0, with String = 0 and Integer = 5.
    /// Reordering or inserting members changes any number already stored.
    /// </summary>
    [DataContract]
    public enum ConditionBuilderFieldType
    {
        [EnumMember()]
        String,
        [EnumMember()]
        Boolean,
        [EnumMember()]
        Date,
        [EnumMember()]
        Time,
        [EnumMember()]
        Double,
        [EnumMember()]
        Integer
    }

    /// <summary>
    /// Unknown comes first, so a zero-initialised value of this enum reads as Unknown.
    /// </summary>
    [DataContract]
    public enum ConditionBuilderFilterType
    {
        [EnumMember()]
        Unknown,
        [EnumMember()]
        Field,
        [EnumMember()]
        FormMode,
        [EnumMember()]
        SystemSetting,
        [EnumMember()]
        Question,
        [EnumMember()]
        Placeholder,
        [EnumMember()]
        SecurityRole,
        [EnumMember()]
        Entity
    }

    /// <summary>
    /// As in ConditionBuilderFilterType, Unknown is 0 and is the value of any unset field of this
    /// type.
    /// </summary>
    [DataContract]
    public enum ConditionBuilderMode
    {
        [EnumMember()]
        Unknown,
        [EnumMember()]
        AdvancedSearch,
        [EnumMember()]
        BusinessRules,
        [EnumMember()]
        DataViewCondition,
        [EnumMember()]
        DocumentRules,
        [EnumMember()]
        Workflow,
        [EnumMember()]
        Dashboard,
        [EnumMember()]
        DataViewDefinition
    }
}
