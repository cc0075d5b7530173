/*
 * Describes how users authenticate: a provider type from AuthenticationProviderType plus OAuth
 * settings, both serialized as data-contract members.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public class AuthenticationMode
    {
        public AuthenticationMode()
        {
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Enums.AuthenticationProviderType Type { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OAuthSettings OAuthSettings { get; set; }
    }
}
