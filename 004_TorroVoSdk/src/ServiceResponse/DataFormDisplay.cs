/*
 * Bundles what a data form needs for display: the published form, its business metadata,
 * navigation, toolbar, the record, view-only and break-glass flags, and the user's teams. Internal
 * members that are not serialized work out ownership, sharing and full privilege from the
 * metadata's business object and from a privilege that only this assembly sets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DataFormDisplay : BaseServiceResponse
    {
        [DataMember]
        public SystemEntities.PublishedDataForm PublishedDataForm { get; set; }

        [DataMember]
        public SystemEntities.PublishedBusinessObject BusinessMetadata { get; set; }

        [DataMember]
        public List<SystemEntities.PublishedNavigationGroup> NavigationDisplay { get; set; }

        [DataMember]
        public SystemEntities.PublishedToolbar Toolbar { get; set; }

        [DataMember]
        public SystemEntities.BusinessData BusinessDataRecord { get; set; }
        [DataMember]
        public bool IsViewOnly { get; set; }
        [DataMember]
        public bool BreakGlass { get; set; }
        [DataMember]
        public List<Guid> UserTeams { get; set; }

        /// <summary>
        /// Not serialized, so it does not cross the wire. HasFullPrivilege treats a missing value
        /// as no privilege.
        /// </summary>
        [IgnoreDataMember]
        internal SystemEntities.BusinessObjectPrivilege Privilege { get; set; }

        [IgnoreDataMember]
        internal TorroVo.Sdk.SystemEntities.BusinessObject BusinessObject
        {
            // Requires BusinessMetadata to be set, because OwnershipEnabled and SharingEnabled
            // both read through this property.
            get
            {
                return this.BusinessMetadata.BusinessObject;
            }
        }

        [IgnoreDataMember]
        internal bool OwnershipEnabled
        {
            get
            {
                return !(BusinessObject.OwnershipType == Enums.OwnershipType.None);
            }
        }

        [IgnoreDataMember]
        internal bool SharingEnabled
        {
            get
            {
                // A null EnableSharing counts as false.
                return BusinessObject.EnableSharing.GetValueOrDefault();
            }
        }

        [IgnoreDataMember]
        internal bool HasFullPrivilege
        {
            get
            {
                if (Privilege == null)
                    return false;

                return Privilege.HasFullPrivilege(SharingEnabled);
            }
        }
    }
}
