/*
 * A serializable summary of a business object, built from a PublishedBusinessObject. Id, Name and
 * PrimaryKeyFieldName come from the inner business object, and Display and Plural come from the
 * published wrapper. FileFieldNames is marked IgnoreDataMember, so it is not carried across
 * serialization and stays null unless it is set after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Description of BusinessObjectInfo.
    /// </summary>
    [DataContract]
    public class BusinessObjectInfo
    {
        #region Construction and Initialization
        /// <summary>
        /// Leaves every value at its default, for filling by deserialization or by hand.
        /// </summary>
        public BusinessObjectInfo()
        {
        }
        public BusinessObjectInfo(PublishedBusinessObject bo)
        {
            Id = bo.BusinessObject.DataId;
            Name = bo.BusinessObject.Name;
            PrimaryKeyFieldName = bo.BusinessObject.PrimaryKeyFieldName;
            // Display takes the published singular name, so it can differ from Name, which is the
            // inner object's name.
            Display = bo.SingularName;
            Plural = bo.PluralName;
            IsErrorManagementEnabled = bo?.BusinessObject?.IsErrorManagementEnabled ?? false;
        }
        #endregion

        #region Public Methods
        #endregion

        #region Public Fields
        #endregion

        #region Public Properties
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Display { get; set; }
        [DataMember]
        public string Plural { get; set; }
        [DataMember]
        public string PrimaryKeyFieldName { get; set; }      
        [DataMember]
        public bool IsErrorManagementEnabled { get; set; }
        /// <summary>
        /// List of Business Object field names of type = File (Field Type = File)
        /// </summary>
        [IgnoreDataMember]
        public IEnumerable<string> FileFieldNames { get; set; }
        #endregion

    }
}
