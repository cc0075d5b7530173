using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Provides a means to check the record's security.
    /// </summary>
    public interface IRecordSecurityManager
    {
        /// <summary>
        /// Retrieves record security based on the BusinessObject.
        /// </summary>
        RecordLevelAccess RetrievePrivilege(Guid id, string businessObjectName);

        /// <summary>
        /// Retrieves record security access based on the BusinessObject and BusinessData values.
        /// </summary>
        /// <param name="id">The target record unique identifier.</param>
        /// <param name="businessObjectName">The record's BusinessObject internal name.</param>
        /// <param name="privilegeFilter">Filter policy for privileges to be retrieved; all privileges are retrieved when value is set to 'None'.</param>
        RecordLevelAccess RetrievePrivilege(Guid id, string businessObjectName, PrivilegeFilter privilegeFilter);

        /// <summary>
        /// Retrieves record security based on the BusinessObject and BusinessData values.
        /// </summary>
        /// <param name="id">The target record unique identifier.</param>
        /// <param name="businessObject">The target record's BusinessObject metadata.</param>
        /// <param name="record">The target record; optional.</param>
        /// <param name="privilegeFilter">Filter policy for privileges to be retrieved; all privileges are retrieved when value is set to 'None'. Optional</param>
        RecordLevelAccess RetrievePrivilege(Guid id,
                                            BusinessObject businessObject,
                                            BusinessData record = null,
                                            PrivilegeFilter privilegeFilter = PrivilegeFilter.Unknown);

        /// <summary>
        /// Checks for record delete permission.
        /// </summary>
        bool CanDelete(BusinessObject businessObject, BusinessData record);

        /// <summary>
        /// Two overloads: with metadata and a loaded record, or with an id and business object
        /// name.
        /// </summary>
        bool CanShare(BusinessObject businessObject, BusinessData record);
        /// <summary>
        /// Name-based form for when only the id and object name are known.
        /// </summary>
        bool CanShare(Guid id, string businessObjectName);

        /// <summary>
        /// Checks for record edit permission.
        /// </summary>
        bool CanEdit(BusinessObject businessObject, BusinessData record);

        /// <summary>
        /// Checks for record read only permission.
        /// </summary>
        bool CanView(BusinessObject businessObject, BusinessData record);

        /// <summary>
        /// Gets the user's record share access. If a team has share permissions, it will also check if the user belongs to that team.
        /// </summary>
        /// <param name="recordId">The target record unique identifier.</param>
        /// <param name="businessObjectName">The target record's BusinessObject internal name.</param>
        RecordLevelAccess GetUserSharedAccess(Guid recordId, string businessObjectName);
    }
}
