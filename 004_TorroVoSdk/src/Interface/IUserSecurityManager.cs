using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Privilege checks for the logged-in user. Every business object check comes in two overloads,
    /// one by name and one by id, and the two are expected to agree.
    /// </summary>
    public interface IUserSecurityManager
    {
        /// <summary>Get user's security profile id(s).</summary>
        List<Guid> UserSecurityProfiles { get; }

        /// <summary>Get team security profile id(s) that the user is currently a member of.</summary>
        List<Guid> UserTeamSecurityProfiles { get; }

        /// <summary>Check if supplied secuirty profile id is in user's API SP list.
        /// For system user always return true.</summary>
        bool MatchesUserSecurityProfile(Guid? securityProfileId);

        /// <summary>Checks if the logged in user has the required privilege for a given task Id.
        /// Note that this will only calculate the task privileges that aren't tied to a business object.</summary>
        /// <param name="privilegeCode">Privilege code of the required task privilege</param>
        bool HasTaskPrivilege(int privilegeCode);
        /// <summary>Checks if the logged in user has the required privilege for a given task Id.
        /// Note that this will only calculate the task privileges that aren't tied to a business object.</summary>
        /// <param name="privilegeId">Privilege Id of the get permissions on the task</param>
        bool HasTaskPrivilege(Guid privilegeId);

        /// <summary>
        /// Checks if the user is able to view records of the given business object
        /// </summary>
        /// <param name="businessObjectName">Name of the business object</param>
        bool HasBusinessObjectViewPrivilege(string businessObjectName);

        /// <summary>
        /// Checks if the user is able to view records of the given business object
        /// </summary>
        /// <param name="businessObjectId">Id of the business object</param>
        bool HasBusinessObjectViewPrivilege(Guid businessObjectId);

        /// <summary>
        /// Checks if the user is able to create records of the given business object
        /// </summary>
        /// <param name="businessObjectName">Name of the business object</param>
        bool HasBusinessObjectCreatePrivilege(string businessObjectName);

        /// <summary>
        /// Checks if the user is able to create records of the given business object
        /// </summary>
        /// <param name="businessObjectId">Id of the business object</param>
        bool HasBusinessObjectCreatePrivilege(Guid businessObjectId);

        /// <summary>
        /// Checks if the user is able to edit records of the given business object
        /// </summary>
        /// <param name="businessObjectName">Name of the business object</param>
        bool HasBusinessObjectEditPrivilege(string businessObjectName);

        /// <summary>
        /// Checks if the user is able to edit records of the given business object
        /// </summary>
        /// <param name="businessObjectId">Id of the business object</param>
        bool HasBusinessObjectEditPrivilege(Guid businessObjectId);

        /// <summary>
        /// Checks if the user is able to delete records of the given business object
        /// </summary>
        /// <param name="businessObjectName">Name of the business object</param>
        bool HasBusinessObjectDeletePrivilege(string businessObjectName);

        /// <summary>
        /// Checks if the user is able to delete records of the given business object
        /// </summary>
        /// <param name="businessObjectId">Id of the business object</param>
        bool HasBusinessObjectDeletePrivilege(Guid businessObjectId);

        /// <summary>
        /// Checks if the user is able to share records of the given business object
        /// </summary>
        /// <param name="businessObjectName">Name of the business object</param>
        bool HasBusinessObjectSharePrivilege(string businessObjectName);

        /// <summary>
        /// Checks if the user is able to share records of the given business object
        /// </summary>
        /// <param name="businessObjectId">Id of the business object</param>
        bool HasBusinessObjectSharePrivilege(Guid businessObjectId);

        /// <summary>
        /// Retrieves the highest privilege level of the given business object
        /// </summary>
        /// <param name="businessObjectName">Name of the business object</param>
        /// <returns>Business Object Type Privilege</returns>
        BusinessObjectPrivilege RetrieveUserBusinessObjectPrivilege(string businessObjectName);

        /// <summary>
        /// Retrieves the highest privilege level of the given business object
        /// </summary>
        /// <param name="businessObjectId">Id of the business object</param>
        /// <returns>Business Object Type Privilege</returns>
        BusinessObjectPrivilege RetrieveUserBusinessObjectPrivilege(Guid businessObjectId);

        /// <summary>
        /// Retrieves the user security profiles' view privilege level of the given business object
        /// </summary>
        /// <param name="businessObjectId">Id of the business object</param>
        /// <returns>Business Object Type Privilege</returns>
        TorroVo.Sdk.Enums.BusinessObjectPrivilegeType GetBusinessObjectViewPrivilege(Guid businessObjectId);
    }
}
