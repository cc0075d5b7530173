/*
 * Data contract description of a published chart, tied to a business object and to either a system
 * or a user data view.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedChart
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Desciption { get; set; }

        [DataMember]
        public ChartGroup Group { get; set; }

        [DataMember]
        public string Definition { get; set; }

        [DataMember]
        public ChartType ChartType { get; set; }

        [DataMember]
        public Guid BusinessObjectId { get; set; }

        [DataMember]
        public Guid? UserDataViewId { get; set; }

        [DataMember]
        public Guid? SystemDataViewId { get; set; }

        [DataMember]
        public bool ValidForExport { get; set; }

        [DataMember]
        public bool Inactive { get; set; }

        /// <summary>
        /// Prefers SystemDataViewId over UserDataViewId and is null only when both are; ViewId and
        /// ViewGroup are computed and not data members.
        /// </summary>
        public Guid? ViewId
        {
            get
            {
                return SystemDataViewId ?? UserDataViewId;
            }
        }

        /// <summary>
        /// System whenever a system view id is set, otherwise User, even when both ids are null and
        /// ViewId is null.
        /// </summary>
        public DataViewGroup ViewGroup
        {
            get
            {
                return SystemDataViewId.HasValue ? DataViewGroup.System : DataViewGroup.User;
            }
        }
    }
}
