/*
 * Reads parameters of business object functions, all of them, one by id or those under a parent,
 * and deletes every parameter of a parent.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectFunctionParameterManager : IMetadataManager
    {
        void DeleteByParentId(Guid parentId);
        List<BusinessObjectFunctionParameter> GetAll();
        BusinessObjectFunctionParameter GetById(Guid id);
        List<BusinessObjectFunctionParameter> GetByParentId(Guid parentId);
    }
}
