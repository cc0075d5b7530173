/*
 * Reads the queries of business object functions, all of them, one by id or those under a parent,
 * and deletes a parent's queries.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectFunctionQueryManager : IMetadataManager
    {
        void DeleteByParentId(Guid parentId);
        List<BusinessObjectFunctionQuery> GetAll();
        BusinessObjectFunctionQuery GetById(Guid id);
        List<BusinessObjectFunctionQuery> GetByParentId(Guid parentId);
    }
}
