/*
 * Maintains the links between users and security profiles: adding or removing lists of profiles
 * for one user, reading a user's links, and deleting a profile's links or moving them to another
 * profile.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IUserSecurityProfileManager
    {
        DeleteResponse DeleteByProfileId(Guid profileId);

        void RemoveUserSecurityProfiles(List<Guid> securityProfilesToRemove, Guid userId);

        DeleteResponse MoveUserSecurityProfiles(Guid fromProfileId, Guid toProfileId);

        IEnumerable<UserSecurityProfileRecord> GetByUserId(Guid? id);

        void AddUserSecurityProfiles(List<Guid> securityProfilesToAdd, Guid userId);
    }
}
