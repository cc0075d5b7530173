/*
 * Holds the settings of one control on a data form under short JSON keys. It links the control by
 * id to its section, business object field, label, tooltip, relationship and default view.
 * Null-value handling is set to ignore, so a nullable member left null is left out of written JSON
 * and stays null when its key is missing. The numeric Required value is exposed again as a
 * FieldRequirement enum through a computed property that is never serialized.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataFormFieldJson
    {
        /// <summary>
        /// Non-nullable, so id is always emitted; a JSON object lacking it deserializes with the
        /// default Guid.
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("secId")]
        public Guid? DataFormSectionId { get; set; }

        /// <summary>
        /// Each member carries an explicit key, so renaming a property does not change the JSON,
        /// while changing a key string stops stored data from binding to it.
        /// </summary>
        [JsonProperty("name")]
        public string ControlName { get; set; }

        [JsonProperty("fieldId")]
        public Guid? BusinessObjectFieldId { get; set; }

        [JsonProperty("lblId")]
        public Guid? LabelId { get; set; }

        [JsonProperty("tipId")]
        public Guid? TooltipId { get; set; }

        /// <summary>
        /// Raw requirement number, kept as int? so JSON round-trips it as stored; read it as an
        /// enum through FieldRequirement below.
        /// </summary>
        [JsonProperty("req")]
        public int? Required { get; set; }

        [JsonProperty("order")]
        public int? DisplayOrder { get; set; }

        [JsonProperty("visible")]
        public bool? Visible { get; set; }

        [JsonProperty("readOnly")]
        public bool? ReadOnly { get; set; }

        [JsonProperty("ctlType")]
        public int? ControlType { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("relId")]
        public Guid? BusinessObjectRelationshipId { get; set; }

        [JsonProperty("passParam")]
        public bool? PassParameters { get; set; }

        [JsonProperty("submit")]
        public bool? AlwaysSubmit { get; set; }

        [JsonProperty("height")]
        public int? Height { get; set; }

        [JsonProperty("defView")]
        public Guid? DefaultViewId { get; set; }

        [JsonProperty("restrictView")]
        public bool? RestrictToDefaultView { get; set; }

        [JsonProperty("filterByField")]
        public Guid? FilterByBusinessObjectFieldId { get; set; }

        [JsonProperty("refBoId")]
        public Guid? ReferenceObjectFieldId { get; set; }

        [JsonProperty("showlbl")]
        public bool? ShowLabel { get; set; }

        /// <summary>
        /// Filter is kept as a raw string; no parsing happens in this type.
        /// </summary>
        [JsonProperty("filterXml")]
        public string FilterByXml { get; set; }

        [JsonProperty("dispBtn")]
        public bool? DisplayButton { get; set; }

        [JsonProperty("btnFunc")]
        public string ButtonFunctionName { get; set; }

        [JsonProperty("btnImg")]
        public string ButtonImage { get; set; }

        [JsonProperty("btnCreateMode")]
        public bool? ButtonAvailableInCreateMode { get; set; }

        [JsonProperty("btnInactiveMode")]
        public bool? ButtonAvailableInInactiveMode { get; set; }

        [JsonProperty("btnTooltip")]
        public Guid? ButtonTooltipId { get; set; }

        [JsonProperty("sectionCol")]
        public int? SectionColumnPosition { get; set; }

        [JsonProperty("resource")]
        public string ResourceName { get; set; }

        [JsonProperty("childRecordDisp")]
        public int? ChildRecordDisplay { get; set; }

        [JsonProperty("autoExpand")]
        public bool? AutoExpandMultiline { get; set; }

        [JsonProperty("disableAutoComplete")]
        public bool? DisableAutoComplete { get; set; }

        [JsonProperty("lkpDisp")]
        public int? BusinessObjectReferenceDisplay { get; set; }

        [JsonProperty("showTooltip")]
        public bool? ShowTooltip { get; set; }

        /// <summary>
        /// Kept as a single string; this type does not split or validate the excluded values.
        /// </summary>
        [JsonProperty("excludePicklist")]
        public string ExcludedOptionSetValues { get; set; }

        /// <summary>
        /// Separate nullable defaults per value kind; each one left null is omitted on write, so
        /// only the ones set appear in the JSON.
        /// </summary>
        [JsonProperty("defBool")]
        public bool? DefaultBooleanValue { get; set; }

        [JsonProperty("defInt")]
        public int? DefaultNumericValue { get; set; }

        [JsonProperty("defDec")]
        public decimal? DefaultDecimalValue { get; set; }

        [JsonProperty("defGuid")]
        public Guid? DefaultGUIDValue { get; set; }

        [JsonProperty("defDate")]
        public bool? DefaultToTodaysDate { get; set; }

        [JsonProperty("chilBoName")]
        public string ChildRecordBusinessObjectName { get; set; }

        [JsonProperty("refField")]
        public string ReferenceBusinessObjectFieldName { get; set; }

        /// <summary>
        /// JsonIgnore keeps this computed value out of serialization. A null Required maps to the
        /// enum member with value 0, and the cast does not check that other numbers name a defined
        /// member: Required 7 yields (FieldRequirement)7 whether or not a member has 7.
        /// </summary>
        [JsonIgnore]
        public Enums.FieldRequirement FieldRequirement => (Enums.FieldRequirement) (Required ?? 0);
    }
}
