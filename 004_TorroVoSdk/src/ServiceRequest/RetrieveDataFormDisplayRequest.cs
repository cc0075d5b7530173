namespace TorroVo.Sdk.ServiceRequest
{
    using Enums;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Request for the display metadata of a data-entry form. Only members marked DataMember are
    /// serialized, so any new property needs the attribute to reach the service. Nullable ids stay
    /// null when absent rather than arriving as an empty Guid, so a missing RecordId can be told
    /// apart and the call treated as a new record. ParentId, ParentTypeName and RelationshipId
    /// describe a related collection.
    /// </summary>
    [DataContract]
    public class RetrieveDataFormDisplayRequest
    {
        /// <summary>
        /// The name of the business object type the view is for.
        /// </summary>
        [DataMember]
        public string BusinessObjectName { get; set; }
        /// <summary>
        /// Record to return details on.
        /// If null the operation will return defaults and create a throwaway instance (for new records).
        /// </summary>
        [DataMember]
        public Guid? RecordId { get; set; }
        /// <summary>
        /// The id of the parent record if this is for a record collection.
        /// </summary>
        [DataMember]
        public Guid? ParentId { get; set; }
        /// <summary>
        /// The business object name of the parent record.
        /// </summary>
        [DataMember]
        public string ParentTypeName { get; set; }
        /// <summary>
        /// The relationship if the form is related to another (for adding a record to a related collection).
        /// </summary>
        [DataMember]
        public Guid? RelationshipId { get; set; }
        /// <summary>
        /// The type of form required.
        /// </summary>
        [DataMember]
        public DataFormType FormType { get; set; }
        /// <summary>
        /// True if the data being retrieved is for the first time the user has viewed it (i.e. on detail form display)
        /// </summary>
        [DataMember]
        public bool FirstView { get; set; }
        /// <summary>
        /// The display mode of the form i.e. Add/Edit
        /// </summary>
        [DataMember]
        public FormDisplayMode DisplayMode { get; set; }
        /// <summary>
        /// The id of the form to load the metadata for
        /// </summary>
        [DataMember]
        public Guid? DataFormId { get; set; }
        /// <summary>
        /// The id of the form section to load the metadata for
        /// </summary>
        [DataMember]
        public Guid? SectionId { get; set; }
        /// <summary>
        /// The template/process/stage id
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectId { get; set; }
    }
}
