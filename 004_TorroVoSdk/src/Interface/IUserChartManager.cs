/*
 * Reads published charts singly or by business object, and deletes user charts tied to a data view
 * or business object.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IUserChartManager
    {
        PublishedChart GetPublished(Guid id);
        List<PublishedChart> GetPublishedList(Guid businessObjectId);

        void DeleteByDataViewId(Guid dataViewId);
        void DeleteByBusinessObjectId(Guid businessObjectId);
    }
}
