using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Contains methods for retrieving bulk edit configuration details
    /// </summary>
    public interface IBulkEditManager
    {
        PublishedBusinessObject Get(string businessObjectName);
        /// <summary>
        /// Same lookup as Get, with a dataFormId added.
        /// </summary>
        PublishedBusinessObject GetByDataForm(string businessObjectName, Guid dataFormId);
    }
}
