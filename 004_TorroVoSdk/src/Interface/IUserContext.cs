using System;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Identity and session data for the caller of the current request. Only AccessAuditId is
    /// settable, so it can be attached once an access audit exists.
    /// </summary>
    public interface IUserContext
    {
        /// <summary>
        /// Logged in users's login name
        /// </summary>
        string UserName { get; }

        /// <summary>
        /// Logged in users' full name
        /// </summary>
        string UserFullName { get; }

        /// <summary>
        /// ID of the logged in user
        /// </summary>
        Guid UserId { get; }

        /// <summary>
        /// Preferred language id
        /// </summary>
        Guid? LanguageId { get; }

        /// <summary>
        /// Current user's application id
        /// </summary>
        Guid? ApplicationId { get; }

        /// <summary>
        /// Current user's device id
        /// </summary>
        Guid? DeviceId { get; }

        /// <summary>
        /// Current user's auth token id
        /// </summary>
        Guid? TokenId { get; }

        /// <summary>
        /// Logged in user's environment id
        /// </summary>
        Guid? EnvironmentId { get; }

        /// <summary>
        /// Current access audit id
        /// </summary>
        Guid? AccessAuditId { get; set; }

        /// <summary>
        /// True if the user's session has expired
        /// </summary>
        bool HasExpired { get; }

        /// <summary>
        /// Tenant Name
        /// </summary>
        string TenantName { get; }

        /// <summary>
        /// Tenant Database Version
        /// </summary>
        string TenantVersion { get; }
    }
}
