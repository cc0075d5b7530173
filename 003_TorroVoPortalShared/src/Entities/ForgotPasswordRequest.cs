/*
 * Data contract adding a username to the RequestBase members for a forgotten password request.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class ForgotPasswordRequest : RequestBase
    {
        [DataMember]
        public string Username
        {
            get;
            set;
        }
    }
}
