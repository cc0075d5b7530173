using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the data required to get if any parent with required fields are available for passed Business Object Name
    /// </summary>
    [DataContract]
    public class BusinessObjectAndParentInfoRequest
    {
        /// <summary>
        /// Business Object Name
        /// </summary>
        [DataMember]
        public string BusinessObjectName { get; set; }
        /// <summary>
        /// Object Type of Business Object
        /// </summary>
        [DataMember]
        public BusinessObjectType ObjectType { get; set; }
        /// <summary>
        /// Should the model check the view permission of the business objects
        /// </summary>
        [DataMember]
        public bool CheckViewSecurity { get; set; }
        /// <summary>
        /// Should the model check create security of parent for a child
        /// </summary>
        [DataMember]
        public bool CheckCreatSecurity { get; set; }
        /// <summary>
        /// Should the model check components on parent to support security on parent attributes
        /// </summary>
        [DataMember]
        public bool CheckViewSecurityOnParent { get; set; }
        /// <summary>
        /// A field name, which should be available in parent for child to create
        /// </summary>
        [DataMember]
        public string ParentContainsThisField { get; set; }
    }
}
