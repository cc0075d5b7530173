/*
 * Gives the JSON shape of a business object field, with short keys and nulls skipped. It
 * implements IDataQueryBusinessObjectField, so data query code can work with a parsed field
 * directly. Besides its name, type and id, it carries option set, linked field and lookup target
 * details, plus flags and label ids that may be absent.
 */
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class BusinessObjectFieldJson : IDataQueryBusinessObjectField
    {
        /// <summary>
        /// The id is serialized under the key "id" but exposed as DataId.
        /// </summary>
        [JsonProperty("id")]
        public Guid DataId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Not nullable: an absent "type" key leaves 0, and the raw value is written out even when
        /// it is 0.
        /// </summary>
        [JsonProperty("type")]
        public int FieldTypeId { get; set; }

        [JsonProperty("optId")]
        public Guid? OptionSetId { get; set; }

        [JsonProperty("lnkField")]
        public string LinkedField { get; set; }

        [JsonProperty("lnkDispField")]
        public string LinkedDisplayNameField { get; set; }

        [JsonProperty("lkpBo")]
        public string LookupBusinessObjectName { get; set; }

        [JsonProperty("lkpPK")]
        public string LookupPrimaryKeyField { get; set; }

        [JsonProperty("lkpTitle")]
        public string LookupTitleField { get; set; }
        
        [JsonProperty("fls")]
        public bool?AvailableForFLS { get; set; }
        
        [JsonProperty("chkBo")]
        public string ReferenceChecklistBusinessObjectName { get; set; }

        /// <summary>
        /// Nullable, so a field with no "pk" key keeps null, which is distinct from false.
        /// </summary>
        [JsonProperty("pk")]
        public bool? IsPrimaryKey { get; set; }

        [JsonProperty("lblId")]
        public Guid? LabelId { get; set; }

        [JsonIgnore]
        public BusinessObjectFieldType BusinessObjectFieldType => (BusinessObjectFieldType)FieldTypeId;
    }
}
