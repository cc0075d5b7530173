/*
 * Per-object contract for config data. It creates, updates, deletes, activates and deactivates
 * BusinessData records, and Create returns a nullable id. It also builds the metadata, navigation,
 * form and data view for an object. These calls take an optional parent id, parent type name and
 * record id, so an object can be described alone or under a parent. The toolbar methods append
 * items to a PublishedToolbar the caller passes in, switched by customizationsEnabled.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IConfigDataManager
    {
        string TitleFieldName { get; }
        Guid? Create(BusinessData r);
        void Update(BusinessData r);
        void Delete(BusinessData r);
        void Activate(BusinessData r);
        void Deactivate(BusinessData r);
        PublishedBusinessObject GetMetadata(Guid? parentId, string parentTypeName, Guid? recordId);
        List<PublishedNavigationGroup> GetNavigation(Guid? parentId, string parentTypeName, Guid? recordId);
        PublishedDataForm GetForm(Guid? parentId, string parentTypeName, Guid? recordId);
        void AppendFormToolbarItems(Guid? parentId, string parentTypeName, Guid? recordId, PublishedToolbar toolbar, bool customizationsEnabled);
        void AppendListViewToolbarItems(PublishedToolbar toolbar, bool customizationsEnabled);
        PublishedDataView GetDataViewMetadata();
    }
}
