using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// The request to retrieve a single dynamic record
    /// </summary>
    [DataContract]
    public class RetrieveRequest
    {
        /// <summary>
        /// The name of the type of business object to retrieve
        /// </summary>
        [DataMember]
        public string BusinessObjectName { get; set; }
        /// <summary>
        /// The id of the record to retrieve
        /// </summary>
        [DataMember]
        public Guid RecordId { get; set; }
        /// <summary>
        /// True to include the data in a form suitable for rendering on screen
        /// </summary>
        [DataMember]
        public bool? IncludeFormattedData { get; set; }
        /// <summary>
        /// Retrieve request is for a data form
        /// </summary>
        internal bool IsDataForm { get; set; }
        /// <summary>
        /// True to indicate service request else false(when user request from user interface)
        /// </summary>
        public bool IsServiceRequest { get; set; }
        /// <summary>
        /// True to Impersonate else false
        /// </summary>
        internal bool Impersonate { get; set; }
        /// <summary>
        /// List of fields for fetching condition
        /// If list is empty or null , null is returned 
        /// </summary>
        [DataMember]
        public string[] Fields { get; set; }
        /// <summary>
        /// True if the data being retrieved is for the first time the user has viewed it (i.e. on detail form display)
        /// Used to determine any record history actions to be performed for stage/business object/template/process
        /// </summary>
        [DataMember]
        public bool FirstView { get; set; }
        /// <summary>
        /// Specifies whether the properties include the FieldType.
        /// </summary>
        [DataMember]
        public bool IncludeFieldTypes { get; set; }
        /// <summary>
        /// Specifies whether to include Null values.
        /// </summary>
        [DataMember]
        public bool IncludeNullValues { get; set; }
        /// <summary>
        /// Specifies whether to include additional info such as select field options
        /// </summary>
        [DataMember]
        public bool IncludeFieldInfo { get; set; }
        /// <summary>
        /// True to include field level security for the specified fields only
        /// </summary>
        [DataMember]
        public bool ApplyFieldLevelSecurity { get; set; }
        /// <summary>
        /// True to indicate a report/audit view should be created for the data being retrieved by the request.
        /// </summary>
        [DataMember]
        public bool CreateViewAudit { get; set; }
        /// <summary>
        /// Returns multi-select field values in the formatted fields for record
        /// </summary>
        [DataMember]
        public bool IncludeMultiSelectFieldData { get; set; }
        /// <summary>
        /// LOAD on RetrieveParser - cached object
        /// </summary>
        internal BusinessObject BusinessObject { get; set; }
    }
}
