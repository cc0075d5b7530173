/*
 * Extends IMetadataManager for ProductResourceFile items found by id, name, search text with an
 * integer type, or all at once. File content comes back as ResourceFileContent, by name or by id.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IProductResourceFileManager : IMetadataManager
    {
        ProductResourceFile Get(Guid id);
        ProductResourceFile Get(string name);
        ResourceFileContent GetByName(string name);
        List<ProductResourceFile> Search(string text, int type);
        List<ProductResourceFile> GetAll();
        FileExportResponse Download();
        ResourceFileContent GetFileContent(Guid id);
        void AppendRelativePath(PublishedDashboard publishedDashboard);
    }
}
