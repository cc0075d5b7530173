/*
 * Describes one navigation item that belongs to a subgroup through SubGroupId. It holds the item's
 * target page or view, image, resource, child business object, relationship, label and dashboard
 * links. Nullable members left null are omitted on write.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class NavigationItemJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Non-nullable, so subGrpId is always written, even if never assigned.
        /// </summary>
        [JsonProperty("subGrpId")]
        public Guid SubGroupId { get; set; }

        [JsonProperty("name")]
        public string UniqueName { get; set; }

        [JsonProperty("type")]
        public int? ItemTypeId { get; set; }

        [JsonProperty("img")]
        public string ImageName { get; set; }

        [JsonProperty("passParam")]
        public bool? PassParameters { get; set; }

        [JsonProperty("page")]
        public string TargetPageOrView { get; set; }

        [JsonProperty("resource")]
        public string ResourceName { get; set; }

        [JsonProperty("childBo")]
        public string ChildRecordBusinessObjectName { get; set; }

        [JsonProperty("childBoId")]
        public Guid? ChildRecordBusinessObjectId { get; set; }

        [JsonProperty("relId")]
        public Guid? BusinessObjectRelationshipId { get; set; }

        [JsonProperty("order")]
        public int? DisplayOrder { get; set; }

        /// <summary>
        /// A null flag is dropped from the JSON, so readers see it as absent rather than false.
        /// </summary>
        [JsonProperty("allPrv")]
        public bool? NeedAllPrivileges { get; set; }

        [JsonProperty("lblId")]
        public Guid? LabelId { get; set; }

        [JsonProperty("dashboardId")]
        public Guid? DashboardId { get; set; }
    }
}
