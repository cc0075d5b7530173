/*
 * Holds a website name and two Guid identifiers as a serializable data contract request.
 */
namespace TorroVo.Sdk.ServiceRequest.Portal
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Only members marked with DataMember are included when this type is serialized.
    /// </summary>
    [DataContract]
    public class CloneWebsiteRequest
    {
        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid ProcessId { get; set; }
    }
}
