/*
 * Declares the data form contract on top of the metadata manager. Forms are found by id, as a
 * user's default, or by business object and form name, and published variants can include tabs.
 * Editor, preview and option-set shapes are covered, along with publishing of the form and each of
 * its parts. JSON output covers all forms or those of one business object id.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Timers;
using TorroVo.Sdk.SystemEntities.Json;

namespace TorroVo.Sdk.Interface
{
    public interface IDataFormManager : IMetadataManager
    {
        DataForm GetById(Guid id);
        DataForm GetDefaultByUser(Guid businessObjectId, DataFormType formType);
        DataForm Get(string businessObjectName, string formName, DataFormType formType);
        List<DataFormForOptionSet> RetrieveListByUser(string businessObjectName);

        PublishedDataForm GetPublishedDefaultByUser(Guid businessObjectId, DataFormType formType, bool appendTabs);
        PublishedDataForm GetPublishedByUser(Guid formId, bool appendTabs);
        /// <summary>
        /// Overloads accept either a form id or a DataForm object the caller already holds.
        /// </summary>
        PublishedDataForm GetPublishedByUser(DataForm form, bool appendTabs);
        void DeleteByParentId(Guid businessObjectId);
        RetrievePublishedDataFormResponse GetForEditor(Guid formId);
        DataFormDisplay GetForPreview(Guid formId);
        List<DataFormForOptionSet> GetForOptionSet(Guid businessObjectId, DataFormType type);

        List<PublishedDataFormTab> GetTabsByUser(DataForm form);
        void Publish();

        /// <summary>
        /// Four flags tell the publish call which parts of the navigation changed: group, subgroup,
        /// node and privilege.
        /// </summary>
        void PublishNavigation(Guid id, bool groupChanged, bool subGroupChanged, bool nodeChanged, bool privilegeChanged);

        void PublishScriptFile(Guid id);
        void PublishFormEvent(Guid id);
        void PublishFormTab(Guid id);
        void PublishFormSection(Guid id);
        void PublishFormField(Guid id);

        Dictionary<Guid, string> GetJson();
        string GetJson(Guid businessObjectId);
        void PublishTabGroup(Guid dataFormId);
        void PublishTabSubGroup(Guid dataFormId);
    }
}
