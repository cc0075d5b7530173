/*
 * Declares operations on a user's application records: creating one for a user, reading one by id,
 * checking or looking up a user's link to an application, and reading or saving the current user's
 * preferences.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IUserApplicationManager
    {
        void Create(Guid userId);
        UserApplication Get(Guid id);
        UpdateResponse SetUserPreference(UserPreferences preference);
        UserPreferences GetUserPreferencesForCurrentUser();
        bool HasApplicationAccess(Guid userId, Guid applicationId);
        Guid? GetUserApplicationId(Guid userId, Guid applicationId);
    }
}
