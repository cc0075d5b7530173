/*
 * Extends the metadata manager for form sections. It covers lookup by id and by form,
 * rule-oriented listing, cascading delete by parent, default creation, and resolving form type and
 * form id from a section id, plus JSON output.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities.Json;

namespace TorroVo.Sdk.Interface
{
    public interface IDataFormSectionManager : IMetadataManager
    {
        DataFormSectionRecord GetById(Guid id);
        void DeleteByParentId(Guid parentId, bool cascadeFormDelete);
        /// <summary>
        /// Omitting layout gives SectionLayout.TwoColumns, and the nullable result allows for no id
        /// coming back.
        /// </summary>
        Guid? CreateDefault(Guid tabId, SectionLayout layout = SectionLayout.TwoColumns);
        List<DataFormSectionRecord> GetByFormId(Guid formId);
        List<DataFormSectionForRule> GetForRule(Guid formId);
        DataFormType GetDataFormType(Guid sectionId);
        Dictionary<Guid, string> GetJson();
        string GetJson(Guid dataFormId);

        Guid? GetDataFormId(Guid sectionId);
    }
}
