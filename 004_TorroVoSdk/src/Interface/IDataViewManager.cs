/*
 * Declares the contract for data views of a business object. It covers reading, cloning, deleting
 * and publishing views, editing their query and layout, and resolving published views and their
 * columns. It also builds the page data for grid, list and lookup pages. Views are found by id, by
 * business object with view type, or by route.
 */
using TorroVo.Sdk.ConditionBuilder;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Extends IMetadataManager, so implementers must also provide its members.
    /// </summary>
    public interface IDataViewManager : IMetadataManager
    {
        DataView GetById(Guid id);
        Guid? GetByRoute(BusinessObject businessObject, string apiRoute);
        List<PublishedDataView> GetListForCopyLayout(Guid dataViewId);
        DataViewLayout GetLayout(Guid viewId);
        void DeleteByParentId(Guid businessObjectId);
        /// <summary>
        /// Deletes by business object id and view type, while the overload below takes a view
        /// object and a cascade flag instead.
        /// </summary>
        void Delete(Guid businessObjectId, DataViewType viewType);
        void Delete(DataView dataView, bool cascadeDelete);
        Guid Clone(CloneDataViewRequest request);
        void CopyLayout(CopyDataViewLayoutRequest request);
        void UpdateQuery(ConditionBuilderQueryWrapper request, Guid id);
        void UpdateLayout(DataViewLayout viewLayout);
        List<DataViewForOptionSet> RetrieveByUser(Guid businessObjectId, DataViewType viewType, ViewForType viewFor, bool visibleOnly, bool advanceSearchMode);
        PublishedDataView GetPublished(Guid id, DataViewGroup viewGroup, bool includeDisplayName);
        /// <summary>
        /// Same as the overload above but without a view group argument.
        /// </summary>
        PublishedDataView GetPublished(Guid id, bool includeDisplayName);
        List<DataViewForOptionSet> GetForOptionSet(Guid businessObjectId, DataViewType viewType, ViewForType viewFor, bool visibleOnly);
        PublishedDataView GetPublishedFirstOrDefault(Guid businessObjectId, DataViewType type, ViewForType viewFor, bool visibleOnly, bool includeDisplayName);
        ConditionBuilderQueryWrapper GetForQueryEditor(Guid id);
        /// <summary>
        /// Defaults to the system view group, with labels included and the title not auto-included,
        /// so callers passing only the view id get those settings.
        /// </summary>
        List<PublishedDataViewColumn> RetrievePublishedDataViewColumns(Guid dataViewId, DataViewGroup viewGroup = DataViewGroup.System, bool includeLabels = true, bool autoIncludeTitle = false);
        List<PublishedDataViewColumn> RetrieveDataViewColumnsByLayout(DataViewLayout layout, bool throwValidationErrors);
        /// <summary>
        /// Overload of the one above without the validation flag.
        /// </summary>
        List<PublishedDataViewColumn> RetrieveDataViewColumnsByLayout(DataViewLayout layout);
        List<DataViewColumn> RetrieveDataViewColumns(PublishedDataView view);
        void SetEmptySort(Guid businessObjectId, Guid businessObjectFieldId);
        GridPageData GetGridPageData(Guid? dataViewId, string businessObjectName, DataViewGroup viewGroup, DataViewType dataViewType, bool isParentInactive);
        ListPageData GetListPageData(string businessObjectName);
        LookupPageData GetLookupPageData(bool isMultiLookup, string parentBoName, string parentFieldName, string businessObjectName, string defaultBusinessObjectName);
        List<PublishedDataViewColumn> GetPublishedFirstOrDefaultViewColumns(Guid businessObjectId, DataViewType type, ViewForType viewFor);
        /// <summary>
        /// Returns JSON keyed by Guid, while the overload below returns the JSON for one business
        /// object.
        /// </summary>
        Dictionary<Guid, string> GetJson();
        string GetJson(Guid businessObjectId);
        void Publish();
        List<DataView> GetForApiHelp();
        void CheckIfFieldInUse(Guid businessObjectId, Guid businessObjectFieldId);
    }
}
