/*
 * Extends the metadata manager for form script files with JSON output, deletion by parent form,
 * and single deletion with a cascade flag.
 */
using System;
using System.Collections.Generic;

using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataFormScriptFileManager : IMetadataManager
    {
        Dictionary<Guid, string> GetJson();
        string GetJson(Guid dataFormId);
        void DeleteByParentId(Guid dataFormId);
        void Delete(DataFormScriptFileRecord scriptFile, bool cascadeDelete);
    }
}
