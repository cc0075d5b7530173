namespace TorroVo.Sdk.ServiceRequest
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using TorroVo.Sdk.SystemEntities;
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Query;

    /// <summary>
    /// The service operation request for retrieving multiple records in dynamic format
    /// </summary>
    [DataContract]
    public class RetrieveMultipleRequest
    {
        /// <summary>
        /// The id of the view to use for the query
        /// </summary>
        [DataMember]
        public Guid? DataViewId { get; set; }
        /// <summary>
        /// The name of the  object type to return.
        /// </summary>
        [DataMember]
        public string BusinessObjectName { get; set; }
        /// <summary>
        /// The total number of records to return
        /// </summary>
        [DataMember]
        public int? RecordsPerPage { get; set; }
        /// <summary>
        /// The page number to return
        /// </summary>
        [DataMember]
        public int? PageNumber { get; set; }
        /// <summary>
        /// The list of fields to sort the query by along with directions.
        /// </summary>
        [DataMember]
        public List<OrderBy> SortOptions { get; set; }
        /// <summary>
        /// The quick search value to apply to the query
        /// </summary>
        [DataMember]
        public string SearchBy { get; set; }
        /// <summary>
        /// True to include the data in a form suitable for rendering on screen
        /// </summary>
        [DataMember]
        public bool? IncludeFormattedData { get; set; }
        /// <summary>
        /// True to use paging and get data in pages by RecordsPerPage count else all records are retrieved- False
        /// </summary>
        [DataMember]
        public bool UsePaging { get; set; }
        /// <summary>
        /// Specifies the type of view.
        /// </summary>
        [DataMember]
        public DataViewType ViewType { get; set; }
        /// <summary>
        /// Specifies the type of view returned.
        /// </summary>
        [DataMember]
        public ViewForType ViewFor { get; set; }
        /// <summary>
        /// Specifies the data view group.
        /// </summary>
        [DataMember]
        public DataViewGroup ViewGroup { get; set; }
        /// <summary>
        /// True to indicate a lookup query.
        /// </summary>
        [DataMember]
        public bool IsLookupQuery { get; set; }
        /// <summary>
        /// Data query expression in xml format
        /// </summary>
        [DataMember]
        public string DataQueryXml { get; set; }
        /// <summary>
        /// True to indicate auto-complete query else False
        /// </summary>
        [DataMember]
        public bool IsAutoComplete { get; set; }
        /// <summary>
        /// True to include titles for all column headers (this is used in certain cases on the portal where the underlying objects will be used on the server to generate HTML for web pages such as thesaurus lookups).
        /// </summary>
        [DataMember]
        public bool IncludeTitle { get; set; }
        /// <summary>
        /// The communication id of the record being viewed on the portal
        /// </summary>
        [DataMember]
        public Guid? RecordId { get; set; }
        /// <summary>
        /// Specifies whether the collection of properties returned in the OrganizationServiceObject include the FieldType.
        /// </summary>
        [DataMember]
        public bool IncludeFieldTypes { get; set; }
        /// <summary>
        /// The string value of the field to filter by
        /// </summary>
        [DataMember]
        public string FilterByField { get; set; }
        /// <summary>
        /// The value for the field to filter by
        /// </summary>
        [DataMember]
        public string FilterByFieldVaue { get; set; }
        /// <summary>
        /// The request filter(s)
        /// </summary>
        [DataMember]
        public DataFilter Filter { get; set; }
        /// <summary>
        /// True to return total record count only
        /// </summary>
        internal bool ReturnTotalCountOnly { get; set; }
        /// <summary>
        /// The id of the record in the parent object type
        /// </summary>
        [DataMember]
        public Guid? ParentId { get; set; }
        /// <summary>
        /// The name of the parent object in a parent/child collection
        /// </summary>
        [DataMember]
        public string ParentTypeName { get; set; }
        /// <summary>
        /// The name of parent id field
        /// If we need to use another field as a parent id value, then enter the field name in this property
        /// Ex: All work books from Template Office (ID of Template office as ParentId) and it goes to WorkBook.TemplateofficeId field for parent id
        /// If we need to use another field - WorkBook.ServiceAssignmentId for parent id, then we should mention "ServiceAssignmentId" for ParentIdFieldName 
        /// </summary>
        [DataMember]
        public string ParentIdFieldName { get; set; }
        /// <summary>
        /// The id of the relationship in a parent/child collection
        /// </summary>
        [DataMember]
        public Guid? RelationshipId { get; set; }
        /// <summary>
        /// the template/process/stage id to later use from stage view from col
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectId { get; set; }
        /// <summary>
        /// Search view id to get/fetch search view columns in Search service request (in case of Custom search )
        /// </summary>
        [DataMember]
        public Guid? SearchViewId { get; set; }
        /// <summary>
        /// List of view columns to be returned
        /// This list will be loaded in request/server
        /// </summary>
        [IgnoreDataMember]
        public List<PublishedDataViewColumn> Columns { get; set; }
        /// <summary>
        /// List of search view columns to be returned
        /// if SearchViewsColumns is there, then this is the source of view columns (will not consider columns attribute)
        /// </summary>
        [IgnoreDataMember]
        public List<PublishedDataViewColumn> SearchViewColumns { get; set; }
        /// <summary>
        /// Advanced filters, to be used for extended filtering on the columns.
        /// </summary>
        [DataMember]
        public List<AdvancedFilterItem> AdvancedFilters { get; set; }
        /// <summary>
        /// Whether to ignore the view filter, if one exists (used when showing user defined filters on views).
        /// </summary>
        [DataMember]
        public bool IgnoreViewFilter { get; set; }
        /// <summary>
        /// Whether this is a search using user defined filters.
        /// </summary>
        [DataMember]
        public bool IsUserDefinedFilter { get; set; }
    }
}
