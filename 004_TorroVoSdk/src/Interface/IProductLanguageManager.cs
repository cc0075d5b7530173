/*
 * Extends IMetadataManager with listing all ProductLanguage items or fetching one by id.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IProductLanguageManager : IMetadataManager
    {
        List<ProductLanguage> GetAll();

        ProductLanguage GetById(Guid id);
    }
}
