/*
 * SAML login request extending AuthRequest with a method string and a Form dictionary of string
 * pairs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class SamlLoginRequest : AuthRequest
    {
        [DataMember]
        public string Method { get; set; }

        [DataMember]
        public Dictionary<string, string> Form { get; set; }
    }
}
