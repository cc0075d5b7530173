/*
 * Data contract for a password change, adding a new password, the current password and an optional
 * reset record id to the RequestBase members.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class ChangePasswordRequest : RequestBase
    {
        [DataMember]
        public Guid? WebsiteUserPasswordResetId
        {
            get;
            set;
        }
        [DataMember]
        public string NewPassword
        {
            get;
            set;
        }
        [DataMember]
        public string CurrentPassword
        {
            get;
            set;
        }
    }
}
