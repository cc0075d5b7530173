/*
 * Describes a login outcome: the user, team and password-age flags, optional pin and environment
 * ids, and whether authentication succeeded.
 */
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    public class SuccessfulLoginResponse : BaseApiResponse
    {
        [DataMember]
        public Guid UserId { get; set; }

        /// <summary>
        /// Nullable, which gives three states: true, false or unset.
        /// </summary>
        [DataMember]
        public bool? WorkInMultipleTeams { get; set; }

        [DataMember]
        public bool PasswordAgeExceeded { get; set; }

        [DataMember]
        public Guid? PinId { get; set; }

        [DataMember]
        public Guid? EnvironmentId { get; set; }

        [DataMember]
        public bool IsAuthenticated { get; set; }
    }
}
