/*
 * Extends the metadata manager for form fields. It covers creation, deletion by section, field
 * JSON by form, and building default fields for a section. Option-set queries list data views and
 * business object fields for form design, and a column-position check asks whether a section has
 * fields past a given column.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Json;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDataFormFieldManager : IMetadataManager
    {
        /// <summary>
        /// The id comes back nullable, so callers must allow for no id being returned.
        /// </summary>
        Guid? Create(BusinessData r, bool cascadeCreate);

        void DeleteByParentId(Guid sectionId, bool cascadeFormDelete);
        List<DataFormFieldJson> GetByFormId(Guid dataFormId);

        List<Guid> GetBusinessObjectFieldsOnForm();

        void CreateDefault(Guid sectionId, bool addOwnerField, BusinessObject businessObject, SectionLayout layout);
        List<PublishedOptionSetValue> RetrieveChildRecordDataViews(RetrieveChildRecordDataViewsRequest request);
        List<PublishedOptionSetValue> RetrieveFormFieldDataViews(Guid sectionId, Guid businessObjectFieldId);
        List<PublishedOptionSetValue> RetrieveFilterByBusinessObjectFields(Guid businessObjectFieldId);
        List<PublishedOptionSetValue> RetrieveReferenceBusinessObjectFields(Guid businessObjectFieldId, Guid filterByBusinessObjectFieldId);
        void IsBusinessObjectFieldInUse(Guid businessObjectFieldId);

        Dictionary<Guid, string> GetJson();
        string GetJson(Guid dataFormId);
        bool AreFieldsExistWithHigherColumnPosition(Guid sectionId, int columPosition);
    }
}
