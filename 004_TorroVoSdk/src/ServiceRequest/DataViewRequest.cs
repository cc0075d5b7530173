using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the data needed to load primary data based on view
    /// </summary>
    [DataContract]
    public class DataViewRequest
    {
        /// <summary>
        /// Stores the search text to limit the result by match of the text
        /// with any of the view columns.
        /// </summary>
        [DataMember]
        public string SearchText { get; set; }

        /// <summary>
        /// Stores the page number to identify the starting record to show
        /// as part of the dataview
        /// </summary>
        [DataMember]
        public int CurrentPage { get; set; }

        /// <summary>
        /// Stores the field name, order combinations separated by pipe symbol
        /// and where each pair of field name and order separated by comma
        /// </summary>
        [DataMember]
        public string SortOptions { get; set; }

        /// <summary>
        /// Stores the id of the view we have to load to get details of huge data
        /// </summary>
        [DataMember]
        public Guid? CurrentViewId { get; set; }

        /// <summary>
        /// Stores the name of the application type which we have to
        /// find list of huge data for
        /// </summary>
        [DataMember]
        public string TypeName { get; set; }

        /// <summary>
        /// Stores the id of the parent record for grids under the parent
        /// tab on the form.
        /// </summary>
        [DataMember]
        public Guid? ParentId { get; set; }

        /// <summary>
        /// Stores the application type name of the parent record
        /// for grids under the parent tab on the form.
        /// </summary>
        [DataMember]
        public string ParentTypeName { get; set; }

        /// <summary>
        /// Stores the search view id to allow getting the
        /// data based on unsaved fields on the parent tab.
        /// </summary>
        [DataMember]
        public Guid? SearchViewId { get; set; }

        /// <summary>
        /// Stores the search view display name which is user defined
        /// text or title for the preferences view to help show 
        /// in the header of the grid when saving the preferences.
        /// </summary>
        [DataMember]
        public string SearchViewDisplayName { get; set; }

        /// <summary>
        /// Relationship Id
        /// </summary>
        [DataMember]
        public Guid? RelationshipId { get; set; }

        /// <summary>
        /// Business Object Id
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        /// <summary>
        /// Id of a single record for the view, when the request targets one record rather than a
        /// page of many.
        /// </summary>
        [DataMember]
        public Guid? RecordId { get; set; }

        /// <summary>
        /// Number of records per page
        /// </summary>
        [DataMember]
        public int RecordsPerPage { get; set; }

        /// <summary>
        /// Dataview type
        /// </summary>
        [DataMember]
        public DataViewType ViewType { get; set; }

        /// <summary>
        /// Parent Id field name
        /// </summary>
        [DataMember]
        public string ParentIdFieldName { get; set; }

        /// <summary>
        /// Allow multi select in popup
        /// </summary>
        [DataMember]
        public bool AllowMultiSelect { get; set; }
        /// <summary>
        /// Other ID field for popup
        /// </summary>
        [DataMember]
        public string OtherIdField { get; set; }
        /// <summary>
        /// View Group
        /// </summary>
        [DataMember]
        public DataViewGroup ViewGroup { get; set; }
        /// <summary>
        /// Filter Criteria Xml
        /// </summary>
        [DataMember]
        public string DataQueryXml { get; set; }
        /// <summary>
        /// View should Load Read-Only
        /// </summary>
        [DataMember]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Advance filter options
        /// </summary>
        [DataMember]
        public List<AdvancedFilterItem> AdvancedFilters { get; set; }

        /// <summary>
        /// Ignore the view filter at backend(KPI and MS Powerbi scenario)
        /// </summary>
        [DataMember]
        public bool IgnoreViewFilter { get; set; }

        /// <summary>
        /// Just the filter is user defined and not view filter
        /// </summary>
        [DataMember]
        public bool IsUserDefinedFilter { get; set; }

        /// <summary>
        /// Icon image field to show against each item in the dataview
        /// </summary>
        [DataMember]
        public string IconField { get; set; }

        /// <summary>
        /// Chip field to show against each item in the dataview
        /// </summary>
        [DataMember]
        public string ChipField { get; set; }
    }
}
