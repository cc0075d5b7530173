/*
 * Carries the result of an authentication call on top of the shared error state. It holds whether
 * authentication succeeded, the access token and its expiry, the user's identity and default team,
 * and several privilege and team sets, each kept as a single string.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class AuthenticateResponse : BaseServiceResponse
    {
        [DataMember]
        public bool IsAuthenticated { get; set; }
        [DataMember]
        public Guid? AccessTokenId { get; set; }
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public Guid? UserId { get; set; }
        [DataMember]
        public Guid? DefaultTeamId { get; set; }
        [DataMember]
        public string DefaultTeamIdName { get; set; }
        [DataMember]
        public string TimeZoneId { get; set; }
        [DataMember]
        public Guid? LanguageId { get; set; }
        [DataMember]
        public Guid? DeviceId { get; set; }
        [DataMember]
        public string UserFullName { get; set; }
        [DataMember]
        public DateTime? ExpireOn { get; set; }
        [DataMember]
        public bool FullSyncRequired { get; set; }
        [DataMember]
        public bool? WorkInMultipleTeams { get; set; }

        /// <summary>
        /// PasswordAgeExceeded and the three identifiers below have internal setters, so only code
        /// in this assembly can fill them; they are still serialized as data members.
        /// </summary>
        [DataMember]
        public bool PasswordAgeExceeded { get; internal set; }

        [DataMember]
        public Guid? PinId { get; internal set; }
        [DataMember]
        public Guid? TenantId { get; internal set; }
        [DataMember]
        public Guid? UserApplicationId { get; internal set; }

        /// <summary>
        /// These six privilege and team fields are plain strings that nothing here parses or
        /// checks, so callers must decode them themselves.
        /// </summary>
        [DataMember]
        public string BusinessObjectPrivilegesJson { get; set; }
        [DataMember]
        public string TaskPrivilegesJson { get; set; }
        [DataMember]
        public string FieldPrivilegesJson { get; set; }
        [DataMember]
        public string UserTeamsJson { get; set; }
        [DataMember]
        public string UserSecurityProfilesJson { get; set; }
        [DataMember]
        public string TeamSecurityProfilesJson { get; set; }
    }
}
