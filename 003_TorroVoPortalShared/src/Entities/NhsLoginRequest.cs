/*
 * Data contract that adds a raw query string to the AuthRequest members.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class NhsLoginRequest : AuthRequest
    {
        [DataMember]
        public string NhsQueryString
        {
            get;
            set;
        }
    }
}
