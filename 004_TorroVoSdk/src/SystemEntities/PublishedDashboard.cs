/*
 * Serializable description of a published dashboard: its type group, layout, owning security
 * profile, label and business object links, sharing flag and optional auto-refresh settings.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedDashboard
    {
        /// <summary>
        /// Sets nothing; every property keeps its type's default until it is assigned.
        /// </summary>
        public PublishedDashboard()
        {
        }

        [DataMember]
        public Guid? Id { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public DashboardType Group { get; set; }

        [DataMember]
        public DashboardLayout DashboardLayout { get; set; }

        [DataMember]
        public string DisplaySecurityProfileName { get; set; }

        [DataMember]
        public Guid? SecurityProfileId { get; set; }

        [DataMember]
        public Guid? LabelId { get; set; }

        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public bool CanShare { get; set; }

        /// <summary>
        /// Both refresh settings are nullable, so they may be left unset. This class does not check
        /// RefreshTime against AutoRefresh.
        /// </summary>
        [DataMember]
        public bool? AutoRefresh { get; set; }

        [DataMember]
        public int? RefreshTime { get; set; }
    }
}
