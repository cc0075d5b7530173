/*
 * Extends the metadata manager for form event records. It lists and deletes by parent form,
 * deletes by field, creates and updates with cascade flags, checks whether a field is in use, and
 * emits JSON for all forms or one form.
 */
using System;
using System.Collections.Generic;

using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataFormEventManager : IMetadataManager
    {
        void DeleteByParentId(Guid dataFormId);
        void Delete(DataFormEventRecord formEvent, bool cascadeDelete);
        List<DataFormEventRecord> GetByParentId(Guid dataFormId);
        void IsBusinessObjectFieldInUse(Guid businessObjectFieldId);
        void DeleteByFieldId(Guid businessObjectFieldId);

        void Update(BusinessData r, bool cascadeUpdate);
        Guid? Create(BusinessData r, bool cascadeCreate);

        Dictionary<Guid, string> GetJson();
        string GetJson(Guid dataFormId);
    }
}
