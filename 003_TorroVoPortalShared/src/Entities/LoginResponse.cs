/*
 * Data contract returning a login outcome: the inherited message plus an access token, an optional
 * pin id, password expiry, the user's name and email, a profile id and the member home page.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class LoginResponse : MessageResponse
    {
        [DataMember]
        public Guid? PinId
        {
            get;
            set;

        }
        [DataMember]
        public string AccessToken
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so null stays distinct from an explicit false.
        /// </summary>
        [DataMember]
        public bool? IsPasswordExpired
        {
            get;
            set;

        }
        [DataMember]
        public string UserFullName
        {
            get;
            set;
        }
        [DataMember]
        public string UserEmail
        {
            get;
            set;
        }
        [DataMember]
        public Guid? ProfileId
        {
            get;
            set;
        }
        [DataMember]
        public string MemberHomePage
        {
            get;
            set;
        }
    }
}
