/*
 * Data contract for a username and password login; it inherits the website, browser and device
 * members of AuthRequest.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class LoginRequest : AuthRequest
    {
        [DataMember]
        public string Username
        {
            get;
            set;
        }
        [DataMember]
        public string Password
        {
            get;
            set;
        }
    }
}
