/*
 * Extends IMetadataManager with the next number for a field id, a bulk increment returning numbers
 * as strings, and removal by parent id.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IAutoNumberManager : IMetadataManager
    {
        void DeleteByParentId(Guid parentId);
        string GetNextNumberByField(Guid businessObjectFieldId);
        List<string> IncrementAndRetrieveAutoNumbers(string businessObjectName, string businessObjectFieldName, int totalAutoNumbers);


    }
}
