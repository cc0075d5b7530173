/*
 * Gives the JSON shape of a tab subgroup on a data form, using short keys. Every link id is
 * nullable, so an absent link is omitted on write and stays null on read. The subgroup points to
 * its group, and may also point to a dashboard, a relationship or a child record business object.
 */
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataFormTabSubGroupJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("grpId")]
        public Guid? DataFormTabGroupId { get; set; }

        [JsonProperty("dashboard")]
        public Guid? BusinessObjectDashboardId { get; set; }

        [JsonProperty("relId")]
        public Guid? RelationshipId { get; set; }

        [JsonProperty("order")]
        public int? DisplayOrder { get; set; }

        [JsonProperty("childBoId")]
        public Guid? ChildRecordBusinessObjectId {get;set;}
    }
}
