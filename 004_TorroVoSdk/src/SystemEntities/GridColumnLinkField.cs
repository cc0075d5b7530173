/*
 * The JSON shape of a field reached through a grid column link. It holds the field's label, its
 * field type and, under refId, the business object a lookup field points to. Null values are left
 * out when written.
 */
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.SystemEntities
{
    [ExcludeFromCodeCoverage]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class GridColumnLinkField
    {
        [JsonProperty("field")]
        public Guid FieldId { get; set; }
        [JsonProperty("relId")]
        public Guid? RelationshipId { get; set; }
        [JsonProperty("label")]
        public string Label { get; set; }
        [JsonProperty("fieldType")]
        public BusinessObjectFieldType FieldType { get; set; }
        [JsonProperty("refId")]
        public Guid? LookupBusinessObjectId { get; set; }
    }
}
