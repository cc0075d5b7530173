/*
 * Data contract returning a user's name and email address, both as plain strings with no checks
 * here.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class ContactUsUserInfoResponse
    {
        [DataMember]
        public string UserName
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
    }
}
