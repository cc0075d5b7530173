/*
 * Checks whether a business feature is active by a nullable id, and lists features either as
 * entities or as published option set values.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessFeatureManager
    {
        bool IsActive(Guid? featureId);
        List<PublishedOptionSetValue> GetAsPublishedOptionSet();
        List<BusinessFeature> GetAll();
    }
}
