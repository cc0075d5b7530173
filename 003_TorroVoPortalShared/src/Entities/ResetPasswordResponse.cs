/*
 * Password reset response that adds a Success flag to MessageResponse.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class ResetPasswordResponse : MessageResponse
    {
        [DataMember]
        public bool Success { get; set; }
    }
}
