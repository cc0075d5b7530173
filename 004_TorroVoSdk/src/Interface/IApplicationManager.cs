/*
 * Looks up an application by id or key, and checks a key and secret pair. It can also assign an
 * application's key or secret, returning a string, or link a user to an application by id.
 */
using System;
using System.Web;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Provides functionality to manage application records
    /// </summary>
    public interface IApplicationManager
    {
        Application Get(Guid id);

        Application GetByKey(string appKey);

        void ValidateKeyAndSecret(string applicationKey, string applicationSecret);

        string SetApplicationKey(Guid appId);

        string SetApplicationSecret(Guid appId);

        void SetApplicationUser(Guid appId, Guid userId);
    }
}
