/*
 * Describes one navigation group under short JSON keys. It links by id to a relationship, child
 * business object, default view, label and privilege, and carries its type, order, default and
 * drawer flags. Null members are not written, and missing keys deserialize as null.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class NavigationGroupJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("grpType")]
        public int? GroupTypeId { get; set; }

        [JsonProperty("name")]
        public string UniqueName { get; set; }

        [JsonProperty("resName")]
        public string ResourceName { get; set; }

        [JsonProperty("relId")]
        public Guid? BusinessObjectRelationshipId { get; set; }

        /// <summary>
        /// The child business object is carried both by name and by id; this type does not keep the
        /// two consistent.
        /// </summary>
        [JsonProperty("childBo")]
        public string ChildRecordBusinessObjectName { get; set; }

        [JsonProperty("childBoId")]
        public Guid? ChildRecordBusinessObjectId { get; set; }

        [JsonProperty("viewId")]
        public Guid? DefaultViewId { get; set; }

        [JsonProperty("restrictView")]
        public bool? RestrictToDefaultView { get; set; }

        [JsonProperty("default")]
        public bool? IsDefault { get; set; }

        [JsonProperty("order")]
        public int? DisplayOrder { get; set; }

        [JsonProperty("lbl")]
        public Guid? LabelId { get; set; }

        [JsonProperty("prv")]
        public Guid? PrivilegeId { get; set; }

        [JsonProperty("canViewBoId")]
        public Guid? CanViewBusinessObjectId { get; set; }

        [JsonProperty("drawer")]
        public bool? DisplayInDrawerMode { get; set; }
    }
}
