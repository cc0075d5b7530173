/*
 * Manages user data views built from condition builder queries. Create and Update take a
 * ConditionBuilderQueryWrapper, and reads return the stored UserDataView or its published form.
 * Views can also be listed for a business object, found by API route, or retrieved where they are
 * shared with the user. Each view carries grid format rules and column links, which are edited,
 * deleted and listed by the data view id together with the rule or link id.
 */
using TorroVo.Sdk.ConditionBuilder;
using TorroVo.Sdk.GridFormatRules;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Published;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IUserDataViewManager
    {
        Guid Create(ConditionBuilderQueryWrapper request);
        void Update(ConditionBuilderQueryWrapper request);
        void Delete(Guid id);
        UserDataView GetById(Guid id);
        PublishedDataView GetPublished(Guid id);
        List<DataViewForOptionSet> RetrieveByUser(Guid businessObjectId, bool advanceSearchMode);

        /// <summary>Deletes all data views and related entities by business object</summary>
        void DeleteByBusinessObject(Guid businessObjectId);

        BusinessDataCollectionResponse RetrieveSharedWithUser();

        /// <summary>
        /// The result is a nullable Guid, so callers have to handle the case where no id comes
        /// back.
        /// </summary>
        Guid? GetByRoute(Guid businessObjectId, string apiRoute);

        /// <summary>
        /// Links many data views to one persona in a single call and reports the outcome in a
        /// CreateMultipleResponse.
        /// </summary>
        CreateMultipleResponse LinkBulkUserDataViewToPersona(Guid personaId, IEnumerable<Guid> userDataViewIds);

        AdvancedSearchQueryResponse RetrieveAdvancedSearchQuery(ConditionBuilderQueryWrapper request);

        /// <summary>Gets all user-defined advanced filters that can be applied to a grid</summary>
        List<PublishedAdvancedFilter> GetUserDefinedFilters(Guid dataViewId);

        void UpdateFormatRule(Guid dataViewId, GridFormatRule rule);
        void DeleteFormatRule(Guid dataViewId, Guid ruleId);
        List<GridFormatRule> GetFormatRules(Guid dataViewId);

        void UpdateColumnLink(Guid dataViewId, GridColumnLink link);
        void DeleteColumnLink(Guid dataViewId, Guid linkId);
        List<GridColumnLink> GetColumnLinks(Guid dataViewId);
    }
}
