/*
 * Carries a business object's name, display name and linked field name, together with its parent's
 * name and display name, across a data contract.
 */
#region using

using System;
using System.Runtime.Serialization;

#endregion

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class BusinessObjectAndParentInfo
    {
        [DataMember]
        public string BusinessObjectName { get; set; }
        [DataMember]
        public string BusinessObjectDisplayName { get;set; }
        [DataMember]
        public string BusinessObjectLinkedFieldName { get; set; }
        [DataMember]
        public string ParentBusinessObjectName { get; set; }
        [DataMember]
        public string ParentDisplayName { get; set; }
        /// <summary>
        /// These two ids are not part of the contract, so they are dropped when the object is
        /// serialized and read back.
        /// </summary>
        [IgnoreDataMember]

        public Guid? BusinessObjectDisplayNameId { get; set; }
        [IgnoreDataMember]
        public Guid? ParentDisplayNameId { get; set; }

    }
}
