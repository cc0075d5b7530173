/*
 * Reads the functions of a business object, all of them, one by id or those under a parent, and
 * deletes a parent's functions.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectFunctionManager : IMetadataManager
    {
        List<BusinessObjectFunction> GetAll();
        BusinessObjectFunction GetById(Guid id);
        List<BusinessObjectFunction> GetByParentId(Guid parentId);
        void DeleteByParentId(Guid parentId);
    }
}
